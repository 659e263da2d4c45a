/*
 * Reads receptions with their packages and related documents, and writes reception updates, all
 * through DAL objects that share one `mapper`. Each private helper builds a DAL, binds it to
 * `mapper` so it runs in whatever session is open, and turns any DAL failure into a plain
 * Exception whose message names the tier, file, class and method, followed by the original
 * message. Public methods usually open a transaction on `mapper`, call those helpers, and commit.
 * On failure they roll back only if a session was started, pass SupplyTrackException through, and
 * wrap anything else in SupplyTrackUnhandledException with the login and current request URL.
 * SelectPackagesByReception builds the deepest tree: packages, then identifiers and contents, then
 * invoices, orders and releases, then the exception record of the matching invoice detail. The
 * update paths write the reception row before its details, set `sendNotification`, and clear
 * `lstUpdatedInventory` whenever they fail.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using Brimelor.Shared;
using System.Web;
using Brimelor.Logic;
using SupplyTrack.Utility;
using SupplyTrack.Utility.Objects;

namespace SupplyTrack.BLL
{

    /// <summary>
    /// Class to define business logic to manage Reception
    /// </summary>
    public partial class ReceptionBLL : GenericBLL<Reception, ReceptionDAL, Int32, ReceptionFinder>
    {
        #region --Private Methods--

        /// <summary>
        /// Opens no transaction of its own, so the read runs inside the session the caller already
        /// started on `mapper`; the wrapped exception keeps only the original message text.
        /// </summary>
        private CatStatusWMS SelectCatStatusWMS(Int32 idCatalog)
        {
            CatStatusWMSDAL catStatusWMSDAL = new CatStatusWMSDAL();
            catStatusWMSDAL.Map = mapper;
            // The new instance is only a placeholder: it is replaced by the DAL result on success,
            // and on failure the method throws, so it is never returned.
            CatStatusWMS catStatusWMS = new CatStatusWMS();
            try
            {
                catStatusWMS = catStatusWMSDAL.Select(idCatalog);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:CatStatusWMSDAL; Method:Select;\n" + ex.Message);
            }
            return catStatusWMS;
        }

        /// <summary>
        /// Method that search information about logical inventory
        /// </summary>
        private IList<Inventory> SelectInventory(InventoryFinder inventoryFinder)
        {
            // Same pattern as SelectCatStatusWMS: no transaction of its own, and the result is
            // whatever list the DAL returns for the finder's filters.
            InventoryDAL inventoryDAL = new InventoryDAL();
            inventoryDAL.Map = mapper;
            IList<Inventory> inventories;
            try
            {
                inventories = inventoryDAL.Select(inventoryFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:InventoryDAL; Method:Select;\n" + ex.Message);
            }

            return inventories;
        }

        /// <summary>
        /// Method that searches information of relation of package identifier and serial numbers
        /// </summary>
        private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
        {
            // Lists package-identifier/serial-number relations matching the finder, read inside
            // the caller's session on `mapper`.
            RelPackageIdentifierSerialNumberDAL relPISNDAL = new RelPackageIdentifierSerialNumberDAL();
            relPISNDAL.Map = mapper;
            IList<RelPackageIdentifierSerialNumber> lstRelPISN;
            try
            {
                lstRelPISN = relPISNDAL.Select(relPISNFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + ex.Message);
            }

            return lstRelPISN;
        }

        /// <summary>
        /// Method that search information about max min
        /// </summary>
        private MaxMinEvent SelectMaxMinEvent(Int32 id)
        {
            // Single-record read by id inside the caller's session; failures come back as an
            // Exception naming MaxMinEventDAL.Select.
            MaxMinEvent maxMinEvent;
            MaxMinEventDAL maxMinEventDAL = new MaxMinEventDAL();
            maxMinEventDAL.Map = mapper;
            try
            {
                maxMinEvent = maxMinEventDAL.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:MaxMinEventDAL; Method:Select;\n" + ex.Message);
            }
            return maxMinEvent;
        }

        /// <summary>
        /// Method that selects an entity of Reception with all the information that needs
        /// </summary>
        public override Reception Select(Int32 idReception)
        {
            // Header, details and packages are all read inside one transaction, so they come from
            // the same session. If the header is missing, the transaction is still committed and
            // null is returned without loading anything else.
            try
            {
                mapper.BeginTransaction();
                Reception reception = SelectReception(idReception);
                if (reception != null)
                {
                    ReceptionDetailFinder receptionDetailFinder = new ReceptionDetailFinder();
                    receptionDetailFinder.IdReception = idReception;
                    receptionDetailFinder.Culture = culture;
                    // Details are loaded without packages because the packages are loaded
                    // separately, with their full tree, by SelectPackagesByReception just below.
                    receptionDetailFinder.WithoutPackage = true;
                    reception.LstReceptionDetails = SelectReceptionDetail(receptionDetailFinder);
                    reception.LstBLPackage = SelectPackagesByReception(idReception);
                }
                mapper.CommitTransaction();
                return reception;
            }
            catch (SupplyTrackException supplyTrackEx)
            {
                // The rollback is guarded because the failure may have happened in
                // BeginTransaction itself, before any session existed.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw supplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Building this exception reads HttpContext.Current.Request, so this path depends
                // on running inside a web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select Reception.
        /// </summary>
        /// <param name="idReception">Reception to search</param>
        /// <returns>Return Reception or null if it doesn't exists</returns>
        public Reception SelectHeader(Int32 idReception)
        {
            // Returns the reception header alone, or null when none exists, inside a transaction
            // of its own. Use Select(Int32) when details and packages are also needed.
            try
            {
                mapper.BeginTransaction();
                Reception reception = SelectReception(idReception);
                mapper.CommitTransaction();
                return reception;
            }
            catch (SupplyTrackException supplyTrackEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw supplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Select last reception executed
        /// </summary>
        /// <returns>Return Reception</returns>
        protected Reception SelectLastReception()
        {
            // Begins and commits its own transaction around the DAL call; any failure is rethrown
            // as a plain Exception naming ReceptionDAL.SelectLastReception.
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            Reception reception;
            try
            {
                mapper.BeginTransaction();
                reception = receptionDAL.SelectLastReception();
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:SelectLastReception;\n" +
                          ex.Message);
            }
            return reception;
        }

        /// <summary>
        /// Select Current Id of reception
        /// </summary>
        /// <returns>An Id</returns>
        protected int SelectCurrentIdReception()
        {
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            // The -1 start value is never returned on failure, because the catch block throws; the
            // caller gets exactly what the DAL returns.
            int idReception = -1;
            try
            {
                mapper.BeginTransaction();
                idReception = receptionDAL.SelectCurrentIdReception();
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:SelectLastReception;\n" +
                          ex.Message);
            }
            return idReception;
        }

        /// <summary>
        /// Selecciona los paquetes por recepcion
        /// </summary>
        /// <param name="idReception">Identificador de la recepcion</param>
        /// <returns>Una lista de tipo BLPackage</returns>
        private IList<BLPackage> SelectPackagesByReception(Int32 idReception)
        {
            // Must run inside an open session on `mapper`, because every lookup below goes through
            // helpers that start no transaction. The finders are created once and reused: each
            // pass of the loops overwrites the key fields, so the values left over from the
            // previous package or content do not leak into the next query.
            IList<BLPackage> lstBLPackage;
            BLPackageFinder blPackageFinder = new BLPackageFinder();
            blPackageFinder.IdReception = idReception;
            blPackageFinder.Culture = culture;
            lstBLPackage = SelectBLPackage(blPackageFinder);
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            packageIdentifierFinder.IdReception = idReception;
            packageIdentifierFinder.Culture = culture;
            PackageContentFinder packageContentFinder = new PackageContentFinder();
            packageContentFinder.IdReception = idReception;
            packageContentFinder.Culture = culture;
            FacturaFinder invoiceFinder = new FacturaFinder();
            OrdenFinder ordenFinder = new OrdenFinder();
            ReleaseFinder releaseFinder = new ReleaseFinder();
            FacturaDetalleFinder invoiceDetailFinder = new FacturaDetalleFinder();
            FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(li);
            IList<FacturaDetalle> lstInvoiceDetails;
            ExceptionTrack exDocument;
            ExceptionTrackBLL exDocumentBLL = new ExceptionTrackBLL(li);
            // For each package, identifiers and contents are fetched using the package id, its YMS
            // location and its InEquipment flag, so the same package in two locations gives two
            // separate sets.
            foreach (BLPackage warehousingPackage in lstBLPackage)
            {
                packageIdentifierFinder.IdBLPackage = warehousingPackage.IdBLPackage;
                packageIdentifierFinder.IdYMSLocation = warehousingPackage.IdYMSLocation;
                packageIdentifierFinder.InEquipment = warehousingPackage.InEquipment;
                packageIdentifierFinder.IdIdentifierP = 0;
                warehousingPackage.LstPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
                // Quantity is taken from BulkQuantity, and the content totals below are scaled by
                // it.
                warehousingPackage.Quantity = warehousingPackage.BulkQuantity;
                packageContentFinder.IdBLPackage = warehousingPackage.IdBLPackage;
                packageContentFinder.IdYMSLocation = warehousingPackage.IdYMSLocation;
                packageContentFinder.InEquipment = warehousingPackage.InEquipment;
                warehousingPackage.LstPackageContent = SelectPackageContent(packageContentFinder);
                foreach (PackageContent packageContent in warehousingPackage.LstPackageContent)
                {
                    //multiplicamos el cotenido del paquete por el numero de paquetes a recibir
                    packageContent.Total = packageContent.Total * warehousingPackage.Quantity;

                    //obtenemos las facturas de cada package content//
                    invoiceFinder.IdPackageContent = packageContent.IdPackageContent;
                    packageContent.LstInvoices = SelectFactura(invoiceFinder);

                    //obtenemos las ordenes de cada package content//
                    ordenFinder.IdPackageContent = packageContent.IdPackageContent;
                    packageContent.LstOrder = SelectOrden(ordenFinder);

                    //obtenemos los releases de cada package content//                    
                    releaseFinder.IdPackageContent = packageContent.IdPackageContent;
                    packageContent.LstRelease = SelectReleases(releaseFinder);

                    // Each invoice is matched against the content's part. Only the first matching
                    // invoice detail is used, and when several invoices match, the last one
                    // processed sets IdInvoiceDetail, Critical and IdException.
                    foreach (Factura invoice in packageContent.LstInvoices)
                    {
                        invoiceDetailFinder.IdFactura = invoice.IdFactura;
                        invoiceDetailFinder.IdPart = packageContent.IdPart;
                        lstInvoiceDetails = SelectInvocieDetail(invoiceDetailFinder);
                        if (lstInvoiceDetails.Count > 0)
                        {
                            packageContent.IdInvoiceDetail = lstInvoiceDetails[0].IdDetalleFactura;
                            // Looks up the exception record attached to that invoice detail,
                            // treated as a purchase invoice detail document.
                            exDocument = exDocumentBLL.selectExDoc(packageContent.IdInvoiceDetail, DocumentType.PurchaseInvoiceDetail);
                            if (exDocument != null)
                            {
                                packageContent.Critical = exDocument.Critico;
                                packageContent.IdException = exDocument.IdException;
                            }
                            else
                            {
                                // With no exception record, Critical is forced to false, but
                                // IdException keeps whatever value it already had.
                                packageContent.Critical = false;
                            }
                        }
                    }
                }
            }
            return lstBLPackage;
        }

        /// <summary>
        /// Loads the releases matching the finder inside the caller's session; here it is used per
        /// package content.
        /// </summary>
        private IList<Release> SelectReleases(ReleaseFinder releaseFinder)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            IList<Release> lstReleases;
            try
            {
                lstReleases = releaseDAL.Select(releaseFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ReleaseDAL; Method:Select;\n" +
                                    ex.Message);
            }
            return lstReleases;
        }

        #endregion
        /// <summary>
        /// Select packages received of reception
        /// </summary>
        /// <param name="idReception">Reception identifier</param>
        /// <returns>An entity of type IList of Warehousing Packages</returns>
        public IList<BLPackage> SelectReceivedPackages(Int32 idReception)
        {
            // A non-positive id skips every query and returns an empty list, but the transaction
            // is still opened and committed.
            try
            {
                mapper.BeginTransaction();
                IList<BLPackage> lstBLPackages = new List<BLPackage>();
                if (idReception > 0)
                    lstBLPackages = SelectPackagesByReception(idReception);
                mapper.CommitTransaction();
                return lstBLPackages;
            }
            catch (SupplyTrackException supplyTrackEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw supplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Metodo para obtener una entidad Orden
        /// </summary>
        /// <param name="ordenFinder"></param>
        /// <returns></returns>
        private IList<Orden> SelectOrden(OrdenFinder ordenFinder)
        {
            // Lists orders matching the finder, which SelectPackagesByReception filters by package
            // content, inside the caller's session.
            OrdenDAL invoiceDAL = new OrdenDAL();
            invoiceDAL.Map = mapper;
            IList<Orden> invoices;
            try
            {
                invoices = invoiceDAL.Select(ordenFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:OrdenDAL; Method:Select;\n" +
                                    ex.Message);
            }
            return invoices;
        }

        /// <summary>
        /// Metodo para obtener una entidad Factura
        /// </summary>
        /// <param name="facturaFinder"></param>
        /// <returns></returns>
        private IList<Factura> SelectFactura(FacturaFinder facturaFinder)
        {
            // Lists invoices matching the finder (filtered by package content in
            // SelectPackagesByReception), inside the caller's session.
            FacturaDAL invoiceDAL = new FacturaDAL();
            invoiceDAL.Map = mapper;
            IList<Factura> invoices;
            try
            {
                invoices = invoiceDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:FacturaDAL; Method:Select;\n" +
                                    ex.Message);
            }
            return invoices;
        }

        /// <summary>
        /// Metodo para obtener la entidad FacturaDetalle
        /// </summary>
        /// <param name="invoiceDetailFinder">Entidad para buscar FacturaDetalle</param>
        /// <returns>Lista de entidades FacturaDetalle</returns>
        private IList<FacturaDetalle> SelectInvocieDetail(FacturaDetalleFinder invoiceDetailFinder)
        {
            // Lists invoice details filtered by invoice and part; SelectPackagesByReception uses
            // only the first element.
            FacturaDetalleDAL invoiceDetailDAL = new FacturaDetalleDAL();
            invoiceDetailDAL.Map = mapper;
            IList<FacturaDetalle> lstInvoiceDetail;
            try
            {
                lstInvoiceDetail = invoiceDetailDAL.Select(invoiceDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:FacturaDetalleDAL; Method:Select;\n" +
                                    ex.Message);
            }

            return lstInvoiceDetail;
        }



        /// <summary>
        /// Metodo que busca la cabezera de la recepciones con los filtros definidos
        /// </summary>
        /// <param name="receptionFinder">Entidad para filtrar recepciones</param>
        /// <returns></returns>
        public IList<Reception> SelectHeader(ReceptionFinder receptionFinder)
        {
            // Unlike Select(ReceptionFinder), leaves IdCompany and Culture on the finder
            // untouched, so the caller's values decide the filter. Headers only, no documents.
            mapper.BeginTransaction();
            IList<Reception> lstReceptions = new List<Reception>();
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            try
            {
                lstReceptions = receptionDAL.Select(receptionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            }
            mapper.CommitTransaction();
            return lstReceptions;
        }

        /// <summary>
        /// Select List of Releases of a transport document
        /// </summary>
        /// <returns>List of Releases</returns>
        public IList<Release> SelectReleasesByBL(int idDocumentoTransporte)
        {

            // Filters releases by transport document through IdBL. It opens no transaction, so
            // when called from Select it joins that method's open session.
            IList<Release> lstRelease = new List<Release>(); ;
            ReleaseDAL releaseDAL = new ReleaseDAL();
            ReleaseFinder releaseFinder = new ReleaseFinder();
            releaseDAL.Map = mapper;
            releaseFinder.IdBL = idDocumentoTransporte;
            try
            {
                lstRelease = releaseDAL.Select(releaseFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReleaseDAL; Method:SelectReleasesByBL;\n" +
                                    ex.Message);
            }
            return lstRelease;
        }

        /// <summary>
        /// Selecciona las recepciones definidas por los filtros del parámetro
        /// </summary>
        /// <param name="receptionFinder">Entidad para búsqueda de receptiones</param>
        /// <returns>Lista de recepciones</returns>
        public override IList<Reception> Select(ReceptionFinder receptionFinder)
        {
            // Overwrites the finder's IdCompany and Culture with this instance's values, so
            // whatever the caller set there is ignored.
            mapper.BeginTransaction();
            IList<Reception> lstReceptions = new List<Reception>();
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            receptionFinder.IdCompany = idCompany;
            receptionFinder.Culture = culture;
            try
            {
                lstReceptions = receptionDAL.Select(receptionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            }
            // With GetDetails, each reception costs one query for its documents plus seven per
            // document. For example, 3 receptions with 2 documents each make 3 + 3×2×7 = 45
            // lookups, all in this one transaction.
            if (receptionFinder.GetDetails)
            {
                foreach (Reception reception in lstReceptions)
                {
                    //llenamos los BL de la recepción//
                    reception.LstDocumentoTransporte = SelectDocumentTransport(reception.IdReception);
                    foreach (DocumentoTransporte documento in reception.LstDocumentoTransporte)
                    {
                        documento.LstFacturaCompra = SelectPurcharseInvoices(documento.IdDocumentoTransporte);
                        documento.LstOrdenCompra = SelectPurcharseOrder(documento.IdDocumentoTransporte);
                        documento.LstFacturaVenta = SelectSaleInovice(documento.IdDocumentoTransporte);
                        documento.LstOrdenVenta = SelectSaleOrder(documento.IdDocumentoTransporte);
                        documento.LstRelease = SelectReleasesByBL(documento.IdDocumentoTransporte);
                        documento.LstShipper = SelectShipper(documento.IdDocumentoTransporte);
                        documento.LstPackingList = SelectPackingList(documento.IdDocumentoTransporte);
                    }
                }
            }
            mapper.CommitTransaction();
            return lstReceptions;
        }


        /// <summary>
        /// Selecciona las recepciones definidas por los filtros del parámetro
        /// </summary>
        /// <param name="receptionFinder">Entidad para búsqueda de receptiones</param>
        /// <param name="index">index position to show the list property</param>
        /// <param name="rows">number of rows to show in the list</param>
        /// <returns>Lista de recepciones</returns>
        public override IList<Reception> Select(ReceptionFinder receptionFinder, int index, int rows)
        {
            // Same finder stamping as Select(ReceptionFinder), but details are filled only for one
            // page, and through the cache-backed getters instead of direct queries.
            mapper.BeginTransaction();
            IList<Reception> lstReceptions = new List<Reception>();
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            receptionFinder.IdCompany = idCompany;
            receptionFinder.Culture = culture;

            try
            {
                lstReceptions = receptionDAL.Select(receptionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            }

            // The limit applies to the full result count, not the page size: 101 matches throw
            // even when `rows` is 10. This happens before any detail loading.
            if (lstReceptions.Count > 100)
                throw new SupplyTrackValidationException("TooManyRecords");

            if (receptionFinder.GetDetails)
            {
                // Only positions `index` up to `index + rows - 1` that actually exist get details.
                // With 25 receptions, index 20 and rows 10, positions 20–24 are filled. The whole
                // list is still returned, and receptions outside the page have no details.
                for (int i = index; i < lstReceptions.Count && i < index + rows; i++)
                {
                    Reception reception = lstReceptions[i];
                    //llenamos los BL de la recepción//
                    reception.LstDocumentoTransporte = GetListDocumentoTransporteCache(reception.IdReception);
                    foreach (DocumentoTransporte documento in reception.LstDocumentoTransporte)
                    {
                        documento.LstFacturaCompra = GetListFacturaCompraCache(documento.IdDocumentoTransporte);
                        documento.LstOrdenCompra = GetListOrdenCompraCache(documento.IdDocumentoTransporte);
                        documento.LstFacturaVenta = GetListFacturaVentaCache(documento.IdDocumentoTransporte);
                        documento.LstOrdenVenta = GetListOrdenVentaCache(documento.IdDocumentoTransporte);
                        documento.LstRelease = GetListReleaseCache(documento.IdDocumentoTransporte);
                        documento.LstShipper = GetListShipperCache(documento.IdDocumentoTransporte);
                        documento.LstPackingList = GetListPackingListCache(documento.IdDocumentoTransporte);
                    }

                    if (i == lstReceptions.Count - 1)
                    {
                        break;
                    }
                }
            }

            mapper.CommitTransaction();
            return lstReceptions;
        }


        /// <summary>
        /// Selecciona las recepciones definidas por los filtros del parámetro
        /// </summary>
        /// <param name="param">entity to be search</param>
        /// <returns>Lista de recepciones</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual IList<Reception> SelectWebService(ReceptionFinder param)
        {
            // Passes the finder to the DAL as given, with no company or culture stamping and no
            // detail loading, inside a transaction of its own.
            ReceptionDAL dal = new ReceptionDAL();
            dal.Map = mapper;
            IList<Reception> list = null;
            try
            {
                mapper.BeginTransaction();
                list = dal.Select(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyTrackEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw supplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return list;
        }

        /// <summary>
        /// Select the id of reception according to the first reception that not contains invoice details with unload quantity
        /// </summary>
        /// <returns></returns>
        public int SelectReceptionIdxInvoiceDetails(ReceptionFinder finder)
        {
            // There is no separate SupplyTrackException catch, so every failure, domain ones
            // included, comes out as SupplyTrackUnhandledException after a guarded rollback. The
            // int.MinValue start value is replaced by the DAL result on success.
            ReceptionDAL dal = new ReceptionDAL();
            dal.Map = mapper;
            int value = int.MinValue;
            try
            {
                mapper.BeginTransaction();
                value = dal.SelectReceptionIdxInvoiceDetails(finder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return value;
        }

        #region --Methods Insert, Update, Delete--

        /// <summary>
        /// Update Reception object
        /// </summary>
        /// <param name="reception">Object to Update</param>
        public override void Update(Reception reception)
        {
            // Neither begins nor commits a transaction, so it runs in the session the caller
            // opened, and the caller must commit. The reception row is written before
            // InsertReceptionDetails runs.
            try
            {
                ReceptionDAL receptionDAL = new ReceptionDAL();
                receptionDAL.Map = mapper;
                try
                {
                    receptionDAL.Update(reception);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Update;\n" + ex.Message);
                }
                if (InsertReceptionDetails(reception))
                {
                    // Only ever sets the flag to true: a false result leaves any earlier true
                    // value in place.
                    sendNotification = true;
                }
            }
            catch (SupplyTrackException supplyTrackEx)
            {
                // On any failure, inventory updates gathered during this call are discarded along
                // with the rollback.
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw supplyTrackEx;
            }
            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Self-contained variant of Update: it opens and commits its own transaction and then
        /// sends the notification. The flag is overwritten with the result of
        /// InsertReceptionDetailsMobile instead of only being raised.
        /// </summary>
        public void UpdateMobile(Reception reception)
        {
            try
            {
                mapper.BeginTransaction();
                ReceptionDAL receptionDAL = new ReceptionDAL();
                receptionDAL.Map = mapper;
                try
                {
                    receptionDAL.Update(reception);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:Update;\n" + ex.Message);
                }
                sendNotification = InsertReceptionDetailsMobile(reception);
                mapper.CommitTransaction();
                // The notification is sent only after commit, so it reports saved data. The XSLT
                // template path is resolved through the parent page's server, and the site
                // directory comes from the "DirSitio" application setting.
                if (sendNotification)
                    EnviarNotificacion("Exception", reception.IdReception, login, ParentPage.Server.MapPath("~/Recursos/Plantillas/NotificacionRecepcion.xslt"), li.Culture, li.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
            }
            catch (SupplyTrackException supplyTrackEx)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw supplyTrackEx;
            }
            catch (Exception ex)
            {
                lstUpdatedInventory.Clear();
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Update reception to started Reverse reception
        /// </summary>
        /// <param name="reception">Reception to updated</param>
        public void UpdateToReverseReception(Reception reception)
        {
            // Wraps the single DAL call that marks the reception as starting a reverse reception
            // in a transaction of its own.
            try
            {
                mapper.BeginTransaction();
                ReceptionDAL receptionDAL = new ReceptionDAL();
                receptionDAL.Map = mapper;
                try
                {
                    receptionDAL.UpdateToReverseReception(reception);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:UpdateToReverseReception;\n" + ex.Message);
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException supplyTrackEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw supplyTrackEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Actualiza un PackingListDetail
        /// </summary>
        /// <param name="packingListDetail">Entidad PackingListDetail</param>
        private void UpdatePackingListDetail(PackingListDetail packingListDetail)
        {
            // Writes a packing list detail inside the caller's session; it neither begins nor
            // commits a transaction.
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            try
            {
                packingListDetailDAL.Update(packingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza un RelPartLocationSupplier
        /// </summary>
        /// <param name="relPartLocationSupplier">Entidad RelPartLocationSupplier</param>
        private void UpdateRelPartLocationSupplier(RelPartLocationSupplier relPartLocationSupplier)
        {
            // Writes the part/location/supplier relation inside the caller's open session, with
            // the usual DAL error wrapping.
            RelPartLocationSupplierDAL relPartLocationSupplierDAL = new RelPartLocationSupplierDAL();
            relPartLocationSupplierDAL.Map = mapper;
            try
            {
                relPartLocationSupplierDAL.Update(relPartLocationSupplier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelPartLocationSupplierDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza un RelModelLocationCustomer
        /// </summary>
        /// <param name="relModelLocationCustomer">Entidad RelModelLocationCustomer</param>
        private void UpdateRelModelLocationCustomer(RelModelLocationCustomer relModelLocationCustomer)
        {
            // Writes the model/location/customer relation inside the caller's open session, with
            // the usual DAL error wrapping.
            RelModelLocationCustomerDAL relModelLocationCustomerDAL = new RelModelLocationCustomerDAL();
            relModelLocationCustomerDAL.Map = mapper;
            try
            {
                relModelLocationCustomerDAL.Update(relModelLocationCustomer);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:RelModelLocationCustomerDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Public but opens no transaction, so the caller must already have begun one on `mapper`
        /// and must commit it afterwards.
        /// </summary>
        public void UpdateERPControl(Reception rec)
        {
            ReceptionDAL receptionDAL = new ReceptionDAL();
            receptionDAL.Map = mapper;
            try
            {
                receptionDAL.UpdateERPControl(rec);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:ReceptionDAL; Method:UpdateERPControl;\n" + ex.Message);
            }
        }


        /// <summary>
        /// Actualiza un PackageIdentifier
        /// </summary>
        /// <param name="packageIdentifier">Entidad PackageIdentifier</param>
        private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            // Writes a package identifier inside the caller's session; failures come back as an
            // Exception naming PackageIdentifierDAL.Update.
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            try
            {
                packageIdentifierDAL.Update(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }
        #endregion
    }
}
