/*
 * Business logic for YMS receptions: reading them with their details and linked transport
 * documents, inserting or updating them while marking their packing lists, packing-list details
 * and package identifiers as received at a yard location, closing them, and sending e-mail
 * notifications. Most DAL objects it creates are pointed at the shared mapper, so the private
 * helpers run inside whatever transaction the public method has begun. Insert and Update validate,
 * begin a transaction, write the header, expand and write the details, then commit. Most public
 * methods relabel DAL failures, roll back when a session is open, rethrow SupplyTrackException as
 * is and wrap anything else in SupplyTrackUnhandledException. After an insert or a close, the
 * location's entity Tipo chooses which event objects are raised; on close, arrival-time and
 * equipment-condition events are raised as well.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections;
using System.Data;
using System.Configuration;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Class of Bussines Logic that handles the inbussiness YMS recepcion
    /// </summary>
    public class YMSReceptionBLL : GenericBLL<YMSReception, YMSReceptionDAL, int, YMSReceptionFinder>
    {
        #region Constructors

        /// <summary>
        /// Constructor de YMSReceptionBLL
        /// </summary>
        /// <param name="info"></param>
        public YMSReceptionBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion

        /// <summary>
        /// Devuelve un YMSReception en base a su id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override YMSReception Select(int id)
        {
            // Passing an empty string leaves the packing-list filter off, so every detail matching
            // the other finder flags is loaded.
            return Select(id, string.Empty);
        }

        /// <summary>
        /// Devuelve un YMSReception en base a su id y pl
        /// </summary>
        /// <param name="idYMSReception"></param>
        /// <param name="packingListIds"></param>
        /// <returns></returns>
        public YMSReception Select(int idYMSReception, string packingListIds)
        {
            // Both this DAL and the detail DAL below share mapper, so the header read and the
            // detail read run inside the one transaction begun next.
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            ymsReceptionDAL.Map = mapper;
            YMSReception ymsReception = new YMSReception();
            try
            {
                mapper.BeginTransaction();
                //Se selecciona el YMSReception
                try
                {
                    // Any exception from the DAL, whatever its type, is rewrapped here as a plain
                    // Exception carrying a tier/class/method label and the original message, so it
                    // ends up in the catch(Exception) below rather than the SupplyTrackException
                    // one.
                    ymsReception = ymsReceptionDAL.Select(idYMSReception);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                     "Class:YMSReceptionDAL; Method:Select;\n" + ex.Message);
                }


                // When the DAL finds nothing it returns null, which replaces the placeholder
                // created above; the detail lookup is then skipped and null is returned after the
                // commit.
                if (ymsReception != null)
                {
                    YMSReceptionDetailDAL ymsReceptionDetailDAL = new YMSReceptionDetailDAL();
                    ymsReceptionDetailDAL.Map = mapper;
                    YMSReceptionDetailFinder ymsReceptionDetailFinder = new YMSReceptionDetailFinder();
                    ymsReceptionDetailFinder.IdYMSReception = idYMSReception;
                    // Active, Empty and ActivEmpty are all set to true on the detail finder; how
                    // they combine is decided by the DAL's query.
                    ymsReceptionDetailFinder.Active = true;
                    ymsReceptionDetailFinder.Empty = true;
                    ymsReceptionDetailFinder.ActivEmpty = true;
                    ymsReceptionDetailFinder.Culture = culture;
                    // Only a non-empty packingListIds turns on IncludePackingListIds, and the
                    // string is handed to the DAL unchanged.
                    if (!string.IsNullOrEmpty(packingListIds))
                    {
                        ymsReceptionDetailFinder.IncludePackingListIds = true;
                        ymsReceptionDetailFinder.PackingListIds = packingListIds;
                    }

                    //se seleciconan los detalles del YMSReception
                    try
                    {
                        ymsReception.Details = ymsReceptionDetailDAL.Select(ymsReceptionDetailFinder);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                         "Class:YMSReceptionDetailDAL; Method:Select;\n" + ex.Message);
                    }
                }
                // The commit is reached only when both reads succeed; any exception jumps to the
                // catches below first.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException sEx)
            {
                // The IsSessionStarted guard avoids calling RollBackTransaction when no session is
                // open; the business exception is then rethrown with its own type.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sEx;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // Every other failure is wrapped with the connection, the user's login and the
                // current request URL. HttpContext.Current must be non-null here, so this path
                // expects to run inside a web request.
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login,
                    System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ymsReception;
        }


        /// <summary>
        /// Devuelve el listado de YmsReceptions en base a los filtros 
        /// suministrados
        /// </summary>
        /// <param name="ymsReceptionFinder"></param>
        /// <returns></returns>
        public override IList<YMSReception> Select(YMSReceptionFinder ymsReceptionFinder)
        {
            // Runs two short transactions, locations first and then receptions, and after both
            // commits loads each reception's transport documents and seven related lists per
            // document. For R receptions with D documents each, this makes R + 7·R·D further DAL
            // calls: 3 receptions with 2 documents give 3 + 42 = 45.
            try
            {
                UbicacionDAL ubicacionDAL = new UbicacionDAL();
                ubicacionDAL.Map = mapper;
                // The location lookup asks for active locations of this company where the current
                // login is location manager.
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                ubicacionFinder.IdCompany = idCompany;
                ubicacionFinder.Login = login;
                ubicacionFinder.LocationManager = true;
                ubicacionFinder.Activo = true;
                IList<Ubicacion> lstUbicacion = null;
                try
                {
                    mapper.BeginTransaction();
                    lstUbicacion = ubicacionDAL.Select(ubicacionFinder);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // This rollback is unconditional. The rewrapped exception then reaches the
                    // outer catch(Exception), which rolls back again only if a session is still
                    // started.
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                         "Class:UbicacionDAL; Method:Select;\n" + ex.Message);
                }
                // One matching location is enough to turn on LocationManager in the caller's
                // finder. With none, the flag keeps whatever value the caller set, so a true
                // passed in stays true.
                if (lstUbicacion.Count > 0)
                {
                    ymsReceptionFinder.LocationManager = true;
                }
                // These assignments overwrite any Culture, IdCompany and Login the caller put in
                // the finder. Because the finder object itself is changed, the caller sees these
                // values afterwards.
                ymsReceptionFinder.Culture = culture;
                ymsReceptionFinder.IdCompany = idCompany;
                ymsReceptionFinder.Login = login;

                YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
                ymsReceptionDAL.Map = mapper;
                IList<YMSReception> lstYMS = null;
                try
                {
                    mapper.BeginTransaction();
                    lstYMS = ymsReceptionDAL.Select(ymsReceptionFinder);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                         "Class:YMSReceptionDAL; Method:Select;\n" + ex.Message);
                }

                // One ReleaseFinder is reused for every document. Only IdBL and IdYMSReception are
                // reassigned on each pass, so its other fields keep their initial values for every
                // query.
                ReleaseFinder finder = new ReleaseFinder();

                // An empty result from the DAL skips the loop, and an empty list is returned.
                foreach (YMSReception ymsReception in lstYMS)
                {
                    //Documentos de transporte

                    ymsReception.LstDocumentoTransporte = SelectDocumentTransport(ymsReception.IdYMSReception);
                    // All six lists are filtered by the document id. Every list except shippers is
                    // also filtered by the reception id, so the same document read under another
                    // reception can show different invoices, orders and packing lists.
                    foreach (DocumentoTransporte doc in ymsReception.LstDocumentoTransporte)
                    {
                        doc.LstFacturaCompra = SelectPurcharseInvoices(doc.IdDocumentoTransporte, ymsReception.IdYMSReception);
                        doc.LstOrdenCompra = SelectPurcharseOrder(doc.IdDocumentoTransporte, ymsReception.IdYMSReception);
                        doc.LstFacturaVenta = SelectSaleInovice(doc.IdDocumentoTransporte, ymsReception.IdYMSReception);
                        doc.LstOrdenVenta = SelectSaleOrder(doc.IdDocumentoTransporte, ymsReception.IdYMSReception);
                        doc.LstShipper = SelectShipper(doc.IdDocumentoTransporte);
                        doc.LstPackingList = SelectPackingListDT(doc.IdDocumentoTransporte, ymsReception.IdYMSReception);

                        finder.IdBL = doc.IdDocumentoTransporte;
                        // The release filter takes the reception id from the document itself, not
                        // from the loop's ymsReception.
                        finder.IdYMSReception = doc.IdYMSReception;
                        doc.LstRelease = SelectRelease(finder);
                    }
                }

                return lstYMS;
            }
            catch (SupplyTrackException sEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sEx;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, base.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Selecciona los paquetes en base a sus filtros
        /// </summary>
        /// <param name="packageIdentifierFinder"></param>
        /// <returns></returns>
        private System.Collections.Generic.IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder
          packageIdentifierFinder)
        {
            // Starts no transaction of its own and relies on the caller having begun one on
            // mapper. Any DAL failure becomes a labelled Exception that the caller's catch turns
            // into a rollback.
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            IList<PackageIdentifier> lstPackageIdentifier = null;
            try
            {
                lstPackageIdentifier = packageIdentifierDAL.Select(packageIdentifierFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:PackageIdentifierDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackageIdentifier;
        }

        /// <summary>
        /// Selecciona un packing list en base a su id
        /// </summary>
        /// <param name="idPackingList"></param>
        /// <returns></returns>
        private PackingList SelectPackingList(int idPackingList)
        {
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            // The new PackingList is discarded once the DAL returns, and whatever the DAL returns,
            // including null, is what the caller receives.
            PackingList packingList = new PackingList();
            try
            {
                packingList = packingListDAL.Select(idPackingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:PackingListDAL; Method:Select;\n" + ex.Message);
            }
            return packingList;
        }

        /// <summary>
        /// Selecciona los packing list detail de un packing list en base a sus filtros
        /// </summary>
        /// <param name="packingListDetailFinder"></param>
        /// <returns></returns>
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            // The finder passed in is used as is. InsertYMSReceptionDetails passes one with
            // WithoutPackage set, so the filtering is the DAL's.
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            IList<PackingListDetail> lstPackingListDetail = null;
            try
            {
                lstPackingListDetail = packingListDetailDAL.Select(packingListDetailFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackingListDetail;
        }

        /// <summary>
        /// Seleciona los documentos de  transporte de la recepcion
        /// </summary>
        /// <param name="idYMSReception"></param>
        /// <returns></returns>
        private IList<DocumentoTransporte> SelectDocumentTransport(int idYMSReception)
        {
            // The empty list built here is replaced by the DAL's result; the only filter is the
            // reception id.
            IList<DocumentoTransporte> lstDocumentoTransporte = new List<DocumentoTransporte>();
            DocumentoTransporteDAL daoDocumentoTransporte = new DocumentoTransporteDAL();
            DocumentoTransporteFinder documentoTransporteFinder = new DocumentoTransporteFinder();
            documentoTransporteFinder.IdYMSReception = idYMSReception;
            daoDocumentoTransporte.Map = mapper;
            try
            {
                lstDocumentoTransporte = daoDocumentoTransporte.Select(documentoTransporteFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:DocumentoTransporteDAL; Method:Update;\n" + ex.Message);
            }
            return lstDocumentoTransporte;
        }

        /// <summary>
        /// Seleciona las facturas de compra asociadas al documento de transporte
        /// </summary>
        /// <param name="idDocumentTransport"></param>
        /// <returns></returns>
        private IList<FacturaCompra> SelectPurcharseInvoices(int idDocumentTransport, int idYMSReception)
        {
            // YmsReceived is set together with both ids, so only invoices the DAL treats as
            // received through YMS for this document and reception are returned.
            IList<FacturaCompra> lstFacturaCompra = new List<FacturaCompra>();
            FacturaCompraDAL daoFacturaCompra = new FacturaCompraDAL();
            FacturaFinder finder = new FacturaFinder();
            daoFacturaCompra.Map = mapper;
            finder.IdDocumentoTransporte = idDocumentTransport;
            finder.YmsReceived = true;
            finder.IdYMSReception = idYMSReception;
            try
            {
                lstFacturaCompra = daoFacturaCompra.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; " +
                 "Class:FacturaCompraDAL; Method:SelectPurcharseInvoices;\n" + ex.Message);
            }
            return lstFacturaCompra;
        }

        /// <summary>
        /// Selecciona las ordenes de compra asociadas al documento de transporte
        /// </summary>
        /// <param name="idDocumentTransport"></param>
        /// <returns></returns>
        private IList<OrdenCompra> SelectPurcharseOrder(int idDocumentTransport, int idYMSReception)
        {
            // Purchase orders use OrdenFinder with the same three filters as purchase invoices.
            IList<OrdenCompra> lstOrdenCompra = new List<OrdenCompra>();
            OrdenCompraDAL daoOrdenCompra = new OrdenCompraDAL();
            OrdenFinder finder = new OrdenFinder();
            daoOrdenCompra.Map = mapper;
            finder.IdDocumentoTransporte = idDocumentTransport;
            finder.IdYMSReception = idYMSReception;
            finder.YmsReceived = true;
            try
            {
                lstOrdenCompra = daoOrdenCompra.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; " +
                 "Class:FacturaCompraDAL; Method:SelectPurcharseOrder;\n" + ex.Message);
            }
            return lstOrdenCompra;
        }

        /// <summary>
        /// Sale invoices reuse FacturaFinder with the same three filters but are read through
        /// FacturaVentaDAL.
        /// </summary>
        private IList<FacturaVenta> SelectSaleInovice(int idDocumentTransport, int idYMSReception)
        {
            IList<FacturaVenta> lstFacturaVenta = new List<FacturaVenta>();
            FacturaVentaDAL daoFacturaVenta = new FacturaVentaDAL();
            FacturaFinder finder = new FacturaFinder();
            daoFacturaVenta.Map = mapper;
            finder.IdDocumentoTransporte = idDocumentTransport;
            finder.IdYMSReception = idYMSReception;
            finder.YmsReceived = true;
            try
            {
                lstFacturaVenta = daoFacturaVenta.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; " +
                 "Class:FacturaCompraDAL; Method:SelectPurcharseInvoices;\n" + ex.Message);
            }
            return lstFacturaVenta;
        }

        /// <summary>
        /// Selecciona las ordenes de venta asociadas al documento de transporte
        /// </summary>
        /// <param name="idDocumentTransport"></param>
        /// <returns></returns>
        private IList<OrdenVenta> SelectSaleOrder(int idDocumentTransport, int idYMSReception)
        {
            // Sale orders reuse OrdenFinder with document, reception and YmsReceived, read through
            // OrdenVentaDAL.
            IList<OrdenVenta> lstOrdenVenta = new List<OrdenVenta>();
            OrdenVentaDAL daoOrdenVenta = new OrdenVentaDAL();
            OrdenFinder finder = new OrdenFinder();
            daoOrdenVenta.Map = mapper;
            finder.IdDocumentoTransporte = idDocumentTransport;
            finder.IdYMSReception = idYMSReception;
            finder.YmsReceived = true;
            try
            {
                lstOrdenVenta = daoOrdenVenta.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; " +
                 "Class:FacturaCompraDAL; Method:SelectPurcharseOrder;\n" + ex.Message);
            }
            return lstOrdenVenta;
        }

        /// <summary>
        /// Shippers are filtered by transport document only, so a document lists the same shippers
        /// whichever reception it is read under.
        /// </summary>
        private IList<Shipper> SelectShipper(int idDocumentTransport)
        {
            IList<Shipper> lstShipper = new List<Shipper>();
            ShipperDAL daoShiper = new ShipperDAL();
            ShipperFinder finder = new ShipperFinder();
            daoShiper.Map = mapper;
            finder.IdTransportDocument = idDocumentTransport;
            try
            {
                lstShipper = daoShiper.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; " +
                 "Class:FacturaCompraDAL; Method:SelectPurcharseOrder;\n" + ex.Message);
            }
            return lstShipper;
        }

        /// <summary>
        /// Filters by document, reception and YmsReceived. The local variable has no initial value,
        /// which C# accepts because every path either assigns it or throws.
        /// </summary>
        private IList<PackingList> SelectPackingListDT(int idDocumentTransport, int idYMSReception)
        {
            PackingListDAL daoPackingList = new PackingListDAL();
            daoPackingList.Map = mapper;
            PackingListFinder packingListFinder = new PackingListFinder();
            packingListFinder.IdTransportDocument = idDocumentTransport;
            packingListFinder.YmsReceived = true;
            packingListFinder.IdYMSReception = idYMSReception;
            IList<PackingList> lstPackingList;
            try
            {
                lstPackingList = daoPackingList.Select(packingListFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; " +
                 "Class:YMSReceptionDAL; Method:Update;\n" + ex.Message);
            }

            return lstPackingList;
        }

        /// <summary>
        /// Seleciona los releases para un YMS
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        private IList<Release> SelectRelease(ReleaseFinder finder)
        {
            // The DAL result is returned directly from inside the try; the catch only relabels
            // failures.
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;

            try
            {
                return releaseDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        #region Validations
        /// <summary>
        /// Valida un YMSReception
        /// </summary>
        /// <param name="ymsReception"></param>
        private void ValidateYMSReception(YMSReception ymsReception)
        {
            // Checks run in this order, and the first failing one throws its message code, so
            // header problems are reported before any detail problem. An IdLocation of 0 or below
            // fails.
            if (ymsReception.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }

            // A Date left at DateTime.MinValue counts as unset and is rejected.
            if (ymsReception.Date == DateTime.MinValue)
            {
                throw new SupplyTrackValidationException("1BLL172");
            }

            //se asigna por defecto el usuario como 
            //login para la auditoria
            if (ymsReception.Login == string.Empty)
            {
                // Only an exactly empty string is replaced with the current login; a null Login is
                // left as it is.
                ymsReception.Login = login;
            }

            // Every detail needs a positive IdPackingList and IdYMSLocation, and the first failing
            // detail stops the check. Details appended later by InsertPackingListBLMaster are
            // never validated, because they do not exist yet at this point.
            foreach (YMSReceptionDetail ymsReceptionDetail in ymsReception.Details)
            {
                if (ymsReceptionDetail.IdPackingList < 1)
                {
                    throw new SupplyTrackValidationException("1BLL173");
                }
                if (ymsReceptionDetail.IdYMSLocation < 1)
                {
                    throw new SupplyTrackValidationException("1BLL143");
                }
            }
        }
        #endregion validations

        /// <summary>
        /// Inserta un YMSReception
        /// </summary>
        /// <param name="ymsReception"></param>
        /// <returns></returns>
        public override int Insert(YMSReception ymsReception)
        {
            // Validation runs before the try block, so its SupplyTrackValidationException goes
            // straight to the caller with no transaction begun.
            ValidateYMSReception(ymsReception);
            //Objeto que se va a persistir
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            ymsReceptionDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                //se persiste el objeto
                try
                {
                    // The header is written first because the new IdYMSReception is copied into
                    // every detail, including the sibling details added next.
                    ymsReception.IdYMSReception = ymsReceptionDAL.Insert(ymsReception);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                     "Class:YMSReceptionDAL; Method:Insert;\n" + ex.Message);
                }

                // Must run before InsertYMSReceptionDetails. It appends details for the other
                // packing lists under the same BL master, and the next call then writes those
                // appended details and marks them received in the same loop.
                InsertPackingListBLMaster(ymsReception);

                InsertYMSReceptionDetails(ymsReception);

                // The commit comes before the location and entity lookups, so a failure in those
                // lookups is reported through the catches below after the reception and its
                // details were committed.
                mapper.CommitTransaction();

                // These BLLs are built with the same login info li. An entity Tipo of 'A' raises
                // YMSReceptionCustomsAgent, 'C' raises YMSReceptionCompany, and any other value
                // raises no event.
                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                Ubicacion ubicacion = ubicacionBLL.Select(ymsReception.IdLocation);
                EntidadBLL entidadBLL = new EntidadBLL(li);
                EntidadFinder entidadFinder = new EntidadFinder();
                entidadFinder.IdEntidad = ubicacion.IdEntidad;
                Entidad entidad = entidadBLL.SelectentityObjectById(entidadFinder);

                switch (entidad.Tipo)
                {
                    case 'A':
                        // The event object is given only the new reception id and is disposed when
                        // the using block ends; nothing else is set on it.
                        using (SupplyTrack.Events.YMSReceptionCustomsAgent yms = new SupplyTrack.Events.YMSReceptionCustomsAgent())
                        {
                            yms.IdYMS = ymsReception.IdYMSReception;
                        }
                        break;
                    case 'C':
                        using (SupplyTrack.Events.YMSReceptionCompany yms = new SupplyTrack.Events.YMSReceptionCompany())
                        {
                            yms.IdYMS = ymsReception.IdYMSReception;
                        }
                        break;
                }
            }
            catch (SupplyTrackException sEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sEx;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, base.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            // The id returned is the one from the DAL insert, which was also written back into the
            // object passed in.
            return ymsReception.IdYMSReception;
        }
        /// <summary>
        /// Archivo creado para insertar packing list de los BL que se encuentre en la coleccion. 
        /// Causado por reglas de negocio predefinidas. (12/02/15)
        /// </summary>
        /// <param name="YmsReception">objeto YMS para obtener la lista de Packing List</param>
        private void InsertPackingListBLMaster(YMSReception ymsReception)
        {
            // An empty Details list leaves the reception unchanged.
            if (ymsReception.Details.Count > 0)
            {
                IList<YMSReceptionDetail> ListDetails = new List<YMSReceptionDetail>();
                foreach (YMSReceptionDetail reception in ymsReception.Details)
                {
                    // Only details with a positive IdBLMaster trigger the search; the others stay
                    // as they are and add nothing.
                    if (reception.IdBLMaster > 0)
                    {
                        // The finder matches packing lists with the same IdBLMaster and
                        // EquipmentNumber, and sets NotEqualIdPL together with the detail's own
                        // IdPackingList.
                        PackingListFinder finder = new PackingListFinder();
                        finder.IdBLMaster = reception.IdBLMaster;
                        finder.IdPackingList = reception.IdPackingList;
                        finder.NotEqualIdPL = true;
                        finder.EquipmentNumber = reception.EquipmentNumber;
                        IList<PackingList> lstPackingList = SelectPackingList(finder);
                        foreach (PackingList p1 in lstPackingList)
                        {
                            // Each match becomes a new detail that copies location, date, login,
                            // Empty, SerialNumber and Brand. For example, a detail for packing
                            // list 10 whose BL master also holds lists 11 and 12 yields two new
                            // details, and Details grows from 1 to 3. The copied Empty is later
                            // overwritten with false by InsertYMSReceptionDetails.
                            YMSReceptionDetail detail = new YMSReceptionDetail();
                            detail.IdYMSReception = ymsReception.IdYMSReception;
                            detail.IdPackingList = p1.IdPackingList;
                            detail.IdYMSLocation = reception.IdYMSLocation;
                            detail.Date = reception.Date;
                            detail.Login = reception.Login;
                            detail.Empty = reception.Empty;
                            detail.SerialNumber = reception.SerialNumber;
                            detail.Brand = reception.Brand;
                            ListDetails.Add(detail);
                        }
                    }
                }
                // New details are collected in ListDetails and added only after the loop, because
                // adding to Details inside the foreach over it would modify the collection being
                // enumerated.
                foreach (YMSReceptionDetail tmpDetail in ListDetails)
                {
                    ymsReception.Details.Add(tmpDetail);
                }
            }
        }
        /// <summary>
        /// Selecciona los PackingList que se encuentran en el filtro
        /// </summary>
        /// <param name="packingListFinder"></param>
        /// <returns></returns>
        private IList<PackingList> SelectPackingList(PackingListFinder packingListFinder)
        {
            // This overload takes a finder and returns a list, for InsertPackingListBLMaster; the
            // by-id overload above returns a single packing list.
            IList<PackingList> lstPackingList = new List<PackingList>();
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            try
            {
                lstPackingList = packingListDAL.Select(packingListFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:PackingListDAL; Method:Select;\n" + ex.Message);
            }
            return lstPackingList;
        }

        /// <summary>
        /// Inserta los detalles del yms reception
        /// </summary>
        /// <param name="ymsReception"></param>
        private void InsertYMSReceptionDetails(YMSReception ymsReception)
        {
            // The two finders are created once and reused. Only IdPackingList changes per detail,
            // and WithoutPackage stays true for every packing-list detail query.
            PackingList packingList = null;
            PackingListDetailFinder packingListDetailFinder = new PackingListDetailFinder();
            packingListDetailFinder.WithoutPackage = true;
            IList<PackingListDetail> listPackingListDetail = null;
            PackageIdentifierFinder packageIdentifierFinder = new PackageIdentifierFinder();
            IList<PackageIdentifier> listPackageIdentifier = null;

            //se itera la lista de detalles de YMSRecepcion para persitirlo
            foreach (YMSReceptionDetail ymsReceptionDetail in ymsReception.Details)
            {
                // The packing list is read before any write for this detail, so the check below
                // sees its stored ReceptionYMS flag.
                packingList = SelectPackingList(ymsReceptionDetail.IdPackingList);

                //Un packing list ya recibido no se puede volver a recibir
                if (packingList.ReceptionYMS) {
                    // Throwing here stops the loop. Details already written by earlier iterations
                    // of this call are undone only by the rollback in Insert's or Update's catch.
                    throw new SupplyTrackValidationException("1BLL225");
                }

                // Header values overwrite whatever the detail carried: Date and Login come from
                // the reception, Active becomes true and Empty becomes false.
                ymsReceptionDetail.IdYMSReception = ymsReception.IdYMSReception;
                ymsReceptionDetail.Date = ymsReception.Date;
                ymsReceptionDetail.Login = ymsReception.Login;
                ymsReceptionDetail.Active = true;
                ymsReceptionDetail.Empty = false;
                InsertYMSReceptionDetail(ymsReceptionDetail);

                // Setting ReceptionYMS after the detail insert is what makes a later reception of
                // the same packing list fail with 1BLL225.
                packingList.ReceptionYMS = true;
                UpdatePackingList(packingList);

                // First the packing-list details matched with WithoutPackage, then the packing
                // list's package identifiers, are moved to the detail's yard location, flagged
                // InEquipment and saved one at a time.
                packingListDetailFinder.IdPackingList = ymsReceptionDetail.IdPackingList;
                listPackingListDetail = SelectPackingListDetail(packingListDetailFinder);
                foreach (PackingListDetail packingListDetail in listPackingListDetail)
                {
                    packingListDetail.IdYMSLocation = ymsReceptionDetail.IdYMSLocation;
                    packingListDetail.InEquipment = true;
                    UpdatePackingListDetail(packingListDetail);
                }

                packageIdentifierFinder.IdPackingList = ymsReceptionDetail.IdPackingList;
                listPackageIdentifier = SelectPackageIdentifier(packageIdentifierFinder);
                foreach (PackageIdentifier packageIdentifier in listPackageIdentifier)
                {
                    packageIdentifier.IdYMSLocation = ymsReceptionDetail.IdYMSLocation;
                    packageIdentifier.InEquipment = true;
                    UpdatePackageIdentifier(packageIdentifier);
                }
            }
        }

        /// <summary>
        /// Inserta un yms reception detail
        /// </summary>
        /// <param name="ymsReceptionDetail"></param>
        /// <returns></returns>
        private int InsertYMSReceptionDetail(YMSReceptionDetail ymsReceptionDetail)
        {
            // Stores the generated id on the detail as well as returning it;
            // InsertYMSReceptionDetails ignores the return value.
            YMSReceptionDetailDAL ymsReceptionDetailDAL = new YMSReceptionDetailDAL();
            ymsReceptionDetailDAL.Map = mapper;

            try
            {
                ymsReceptionDetail.IdYMSReceptionDetail = ymsReceptionDetailDAL.Insert(ymsReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:YMSReceptionDetailDAL; Method:Insert;\n" + ex.Message);
            }
            return ymsReceptionDetail.IdYMSReceptionDetail;
        }

        /// <summary>
        /// Actualiza un YMSReception
        /// </summary>
        /// <param name="ymsReception"></param>
        public override void Update(YMSReception ymsReception)
        {
            // Validation and the id check both run before the try, so their exceptions reach the
            // caller directly with no transaction begun.
            ValidateYMSReception(ymsReception);

            // Only negative ids are rejected; zero passes this check.
            if (ymsReception.IdYMSReception < 0)
            {
                throw new SupplyTrackValidationException("1BLL174");
            }

            //Objeto que se va a persistir
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            ymsReceptionDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                //se persiste el objeto
                try
                {
                    // After the header update, every entry in Details goes through the same
                    // expansion and insert path as in Insert. Each entry is written as a new
                    // detail row, and any whose packing list already has ReceptionYMS aborts the
                    // whole update with 1BLL225. Unlike Insert, no entity lookup or event follows
                    // the commit.
                    ymsReceptionDAL.Update(ymsReception);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                     "Class:YMSReceptionDAL; Method:Update;\n" + ex.Message);
                }

                InsertPackingListBLMaster(ymsReception);

                InsertYMSReceptionDetails(ymsReception);

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException sEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sEx;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, base.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        #region Methods
        /// <summary>
        /// Actualiza un package identifier
        /// </summary>
        /// <param name="packageIdentifier"></param>
        private void UpdatePackageIdentifier(PackageIdentifier packageIdentifier)
        {
            // Writes through mapper inside the transaction begun by Insert or Update and relabels
            // any DAL failure.
            PackageIdentifierDAL packageIdentifierDAL = new PackageIdentifierDAL();
            packageIdentifierDAL.Map = mapper;
            try
            {
                packageIdentifierDAL.Update(packageIdentifier);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:PackageIdentifierDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza un packing list
        /// </summary>
        /// <param name="packingList"></param>
        private void UpdatePackingList(PackingList packingList)
        {
            // Saves the ReceptionYMS flag set by InsertYMSReceptionDetails; a failure here aborts
            // that loop for the current detail.
            PackingListDAL packingListDAL = new PackingListDAL();
            packingListDAL.Map = mapper;
            try
            {
                packingListDAL.Update(packingList);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:PackingListDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza un packing list detail
        /// </summary>
        /// <param name="packingListDetail"></param>
        private void UpdatePackingListDetail(PackingListDetail packingListDetail)
        {
            // Saves the new IdYMSLocation and InEquipment values of one packing-list detail within
            // the caller's transaction.
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;
            try
            {
                packingListDetailDAL.Update(packingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                 "Class:PackingListDetailDAL; Method:Update;\n" + ex.Message);
            }
        }
        #endregion

        #region Notifications
        /// <summary>
        /// Envia una notificacion cuando se realiza una accion en la pantalla de recepcion, ubicaciones y YMS
        /// </summary>
        /// <param name="accion">accion que esta realizando el usuario</param>
        /// <param name="idRecepcion">id del YMS al que se le esta enviando la notificacion</param>
        /// <param name="login">login del usuario</param>
        /// <returns></returns>
        public bool EnviarNotificacion(string accion, int idRecepcion, string login,
            string plantilla, string culture, int compania, string site)
        {
            // Reads the notification configuration for "RY" and the action, and returns false when
            // no actor or no recipient is found. Otherwise it sends one mail per run of
            // same-language recipients and logs the last mail sent. The parameters login and
            // culture hide the fields of the same name inside this method. The queries use the
            // idCompany field, while compania is only passed on to EnviarMail.
            try
            {
                string conString = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                DataTable dtConfig = clsNotificaciones.ConsultarConfiguracionNotificaciones(conString,
                    "RY", accion, idCompany).Tables[0];
                // actores starts and ends with a comma so that each code can be matched as
                // ",CODE,". For example, non-personalized rows PRO and SCL plus two personalized
                // rows give ",PRO,SCL,PER,".
                string actores = ",";
                DataRow dr;
                foreach (object objRow in dtConfig.Rows)
                {
                    dr = (DataRow)objRow;
                    // All personalized rows together contribute the single code PER. bool.Parse
                    // throws for text other than True or False, and that exception is wrapped by
                    // the last catch.
                    if (!bool.Parse(dr["Personalizada"].ToString()))
                        actores = actores + dr["Actor"].ToString() + ",";
                    else
                        if (!(actores.Contains(",PER,")))
                            actores += "PER,";
                }
                // SCL is read as the request for read confirmation and removed before the
                // recipients are queried, so the example above becomes ",PRO,PER," with
                // confirmation on.
                bool confirmacionLectura = (actores.IndexOf(",SCL,") > -1);
                actores = actores.Replace("SCL,", string.Empty);
                // When only the leading comma is left, no actor is configured, so nothing is sent
                // and false is returned.
                if (actores == ",")
                    return false;
                DataTable dtDestinatarios = clsNotificaciones.ConsultarDestinatariosRecepcionUbicacionYMS(
                    conString, idRecepcion, actores, login, idCompany).Tables[0];
                string destinatarios = string.Empty;
                string idiomaNotificacion = string.Empty;
                string[] infoMail = null;
                // Recipients are grouped by consecutive runs of IdiomaNotificacion, and a change
                // of language sends the pending batch first. Rows (es,a), (es,b), (en,c) send
                // "a,b," in es and then "c," in en; a later es row would start a third mail.
                foreach (object objRow in dtDestinatarios.Rows)
                {
                    dr = (DataRow)objRow;
                    // The first row takes this branch only when its language equals the starting
                    // empty string; otherwise it opens the first batch in the else branch.
                    if (dr["IdiomaNotificacion"].ToString() == idiomaNotificacion)
                    {
                        destinatarios = destinatarios + dr["Email"].ToString() + ",";
                    }
                    else
                    {
                        if (destinatarios != string.Empty)
                        {
                            infoMail = EnviarMail(idRecepcion, destinatarios, idiomaNotificacion,
                                confirmacionLectura, accion, login, plantilla, culture, compania, site);
                            destinatarios = string.Empty;
                        }
                        idiomaNotificacion = dr["IdiomaNotificacion"].ToString();
                        destinatarios = destinatarios + dr["Email"].ToString() + ",";
                    }
                }
                // The last batch is sent after the loop. With no recipient rows at all, false is
                // returned and nothing is logged.
                if (destinatarios != string.Empty)
                {
                    infoMail = EnviarMail(idRecepcion, destinatarios, idiomaNotificacion,
                        confirmacionLectura, accion, login, plantilla, culture, compania, site);
                    destinatarios = string.Empty;
                }
                else
                    return false;
                // The log receives the sender, subject and send result of the last mail only,
                // together with the full recipient table.
                clsNotificaciones.AplicarBitacoraNotificaciones(conString, "RY", idRecepcion, login,
                    infoMail[0], infoMail[1], infoMail[2], dtDestinatarios);
                return true;
            }
            catch (SupplyTrackException sEx)
            {
                // No transaction is involved here, so no rollback is attempted before rethrowing.
                throw sEx;
            }
            catch (Exception e)
            {
                throw new SupplyTrackUnhandledException(e, base.Connection, li.Login,
                    System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private string[] EnviarMail(int idRecepcion, string destinatarios, string idiomaNotificacion,
            bool confirmacionLectura, string accion, string login, string plantilla, string culture,
            int compania, string site)
        {

            // Loads the reception data in the recipients' language. Table 0 must hold at least one
            // row, and both tables need an IdYMSReception column for the relation below.
            DataSet dtRecepcion = clsNotificaciones.ConsultarDatosNotificacionRecepcionUbicacionYMS(
                ApplicationSettings.ConnectionString, idRecepcion, login, idiomaNotificacion);
            dtRecepcion.Tables[0].TableName = "Recepcion";
            dtRecepcion.Tables[1].TableName = "Documentos";
            // The nested relation places each reception's document rows as child elements of its
            // reception element in the XML view.
            dtRecepcion.Relations.Add("DocumentosXRecepcion",
                dtRecepcion.Tables["Recepcion"].Columns["IdYMSReception"],
                dtRecepcion.Tables["Documentos"].Columns["IdYMSReception"]).Nested = true;

            // Table 0 is renamed to "Table" after the relation is built. The relation keeps the
            // table object, so the nesting survives, and the reception element is named Table,
            // which the XPath below looks for.
            dtRecepcion.Tables[0].TableName = "Table";
            // Constraints are switched off before the data set is wrapped in the XmlDataDocument.
            dtRecepcion.EnforceConstraints = false;
            XmlDataDocument xmlDocument = new XmlDataDocument(dtRecepcion);
            // The first Table element receives three extra children: URLSitio and URLSitioEstilo,
            // both taken from the DirSitio app setting, and AccionRealizada holding the action.
            XmlNode tmpNode = xmlDocument.SelectSingleNode("//Table");
            XmlElement toAdd = xmlDocument.CreateElement("URLSitio");
            toAdd.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];

            tmpNode.AppendChild(toAdd);
            toAdd = xmlDocument.CreateElement("URLSitioEstilo");
            toAdd.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            tmpNode.AppendChild(toAdd);
            toAdd = xmlDocument.CreateElement("AccionRealizada");
            toAdd.InnerText = accion;
            tmpNode.AppendChild(toAdd);

            DataRow drRecepcion = dtRecepcion.Tables["Table"].Rows[0];
            // For example, Numero 123 with PreSubjectText "[QA]" gives "[QA] NotificacionRecepcion
            // 123". When there is no settings row, the prefix is left out.
            string subject = "NotificacionRecepcion " + drRecepcion["Numero"].ToString();
            Settings settings = getSettingsObject();
            subject = subject.Insert(0, (settings != null ? settings.PreSubjectText + " " : string.Empty));
            // The sender is the reception's URG_Email column, the recipient list goes through
            // GetNotificationsCopyByEmail, and the SMTP server comes from the SMTPServer app
            // setting.
            string messageInfo = base.EnviarNotificacion(drRecepcion["URG_Email"].ToString(),
                base.GetNotificationsCopyByEmail(destinatarios), subject, xmlDocument, plantilla,
                idiomaNotificacion, ConfigurationSettings.AppSettings["SMTPServer"], confirmacionLectura,
                culture, login, compania, site);
            // The array order is sender, subject, send result, which is how EnviarNotificacion
            // reads infoMail[0], [1] and [2].
            string[] infoMail = new string[]{drRecepcion["URG_Email"].ToString(), 
                subject, messageInfo};
            return infoMail;
        }

        private Settings getSettingsObject()
        {
            // Settings are read through a BLL built with a fresh LoginInfo but filtered by the
            // current user's IdCompany. The first match is returned, or null when there is none.
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> lstsettings = new List<Settings>();
            settings.IdCompany = li.IdCompany;
            lstsettings = settingsBLL.Select(settings);
            return (lstsettings.Count > 0 ? lstsettings[0] : null);
        }

        public int InsertYMSReceptionFromWebService(YMSReception ymsReception)
        {

            // Inserts only the header, through a separate DAL method and in its own transaction.
            // No validation, detail expansion, packing-list marking or event happens here.
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            ymsReceptionDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();

                try
                {
                    ymsReception.IdYMSReception = ymsReceptionDAL.InsertYMSReceptionFromWebService(ymsReception);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSReceptionBLL.cs; " +
                     "Class:YMSReceptionDAL; Method:InsertYMSReceptionbyWebService;\n" + ex.Message);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException sEx)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw sEx;
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException(e, base.Connection,
                    li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return ymsReception.IdYMSReception;
        } 
        #endregion

        /// <summary>
        /// Realiza la selección de YMS Reception por número de guardia en los sites correspondientes al 
        /// usuario Company
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public YMSReception SelectYMSReceptionByCompany(YMSReceptionFinder param)
        {
            // The DAL gets no Map, no transaction is begun and errors are not relabelled; the
            // finder goes to the DAL unchanged.
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            return ymsReceptionDAL.SelectYMSReceptionByCompany(param);
        }

        /// <summary>
        /// Realiza la selección de YMS Reception por ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public YMSReception SelectYMSReceptionById(int id)
        {
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            // The id is passed to the DAL as a one-entry dictionary keyed "IdYMSReception".
            Dictionary<string, int> param = new Dictionary<string, int>();
            param.Add("IdYMSReception", id);
            return ymsReceptionDAL.SelectYMSReceptionById(param);
        }

        /// <summary>
        /// Devuelve la lista de número YMS
        /// </summary>
        /// <returns></returns>
        public IList<ObjectWS> SelectNumberYMSWS()
        {
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            ymsReceptionDAL.Map = mapper;
            YMSReceptionFinder finder = new YMSReceptionFinder();
            // The only filter is the current user's IdCompany.
            finder.IdCompany = li.IdCompany;
            try
            {
                return ymsReceptionDAL.SelectNumberYMSWS(finder);
            }
            catch (Exception e)
            {
                // No transaction is begun in this method, so the guard acts only if a session is
                // already open on mapper.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
        }

        /// <summary>
        /// Realiza el método de cerrar YMS Reception
        /// </summary>
        public void CloseYMSReception(int IdYMSReception)
        {
            YMSReceptionDAL ymsReceptionDAL = new YMSReceptionDAL();
            ymsReceptionDAL.Map = mapper;

            try
            {
                // Closing is followed by the close events. No transaction is begun here, so if the
                // event step throws, the close has already been passed to the DAL.
                ymsReceptionDAL.CloseYMSReception(IdYMSReception);
                YMSReceptionOnCloseBusinessEvent(IdYMSReception);
            }
            catch (Exception e)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw e;
            }
        }

        public void YMSReceptionOnCloseBusinessEvent(int IdYMSReception)
        {
            // Only the id is set. The Select overload above adds company, login, culture and
            // possibly LocationManager before querying, so a reception outside those filters
            // yields an empty list and no events.
            YMSReceptionFinder finder = new YMSReceptionFinder()
            {
                IdYMSReception = IdYMSReception
            };

            // Select fills each reception's transport documents, whose FechaETA drives the arrival
            // events; only the first reception in the result is used.
            IList<YMSReception> lst = this.Select(finder);

            if (lst.Count > 0)
            {
                foreach (DocumentoTransporte doc in lst[0].LstDocumentoTransporte)
                {
                    // For each document, an ETA earlier than the reception Date raises
                    // YMSReceptionLateArrival, a later ETA raises YMSReceptionEarlyArrival, and an
                    // equal or missing value raises neither. For example, an ETA one day before
                    // Date gives CompareTo < 0, so the arrival is late. Several documents can
                    // raise several events for the same id.
                    if (doc.FechaETA.HasValue && lst[0].Date.HasValue && doc.FechaETA.Value.CompareTo(lst[0].Date.Value) < 0)
                    {
                        using (SupplyTrack.Events.YMSReceptionLateArrival yms = new SupplyTrack.Events.YMSReceptionLateArrival())
                        {
                            yms.IdYMS = IdYMSReception;
                        }
                    }
                    else if (doc.FechaETA.HasValue && lst[0].Date.HasValue && doc.FechaETA.Value.CompareTo(lst[0].Date.Value) > 0)
                    {
                        using (SupplyTrack.Events.YMSReceptionEarlyArrival yms = new SupplyTrack.Events.YMSReceptionEarlyArrival())
                        {
                            yms.IdYMS = IdYMSReception;
                        }
                    }
                }
                // A false Condition on the reception raises YMSReceptionBadEquipment once,
                // whatever the documents showed.
                if (!lst[0].Condition)
                {
                    using (SupplyTrack.Events.YMSReceptionBadEquipment yms = new SupplyTrack.Events.YMSReceptionBadEquipment())
                    {
                        yms.IdYMS = IdYMSReception;
                    }
                }
                // The reception is read again by id through a new BLL to get IdLocation. The
                // location's entity Tipo then chooses the closed event: 'A' raises
                // YMSReceptionCustomsAgentClosed, 'C' raises YMSReceptionCompanyClosed, and any
                // other value raises none.
                YMSReceptionBLL ymsReceptionBLL = new YMSReceptionBLL(li);
                YMSReception yMSReception = ymsReceptionBLL.SelectYMSReceptionById(IdYMSReception);

                UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                Ubicacion ubicacion = ubicacionBLL.Select(yMSReception.IdLocation);
                EntidadBLL entidadBLL = new EntidadBLL(li);
                EntidadFinder entidadFinder = new EntidadFinder();
                entidadFinder.IdEntidad = ubicacion.IdEntidad;
                Entidad entidad = entidadBLL.SelectentityObjectById(entidadFinder);

                switch(entidad.Tipo)
                {
                    case 'A':
                        using (SupplyTrack.Events.YMSReceptionCustomsAgentClosed yms = new SupplyTrack.Events.YMSReceptionCustomsAgentClosed())
                        {
                            yms.IdYMS = yMSReception.IdYMSReception;
                        }
                        break;
                    case 'C':
                        using (SupplyTrack.Events.YMSReceptionCompanyClosed yms = new SupplyTrack.Events.YMSReceptionCompanyClosed())
                        {
                            yms.IdYMS = yMSReception.IdYMSReception;
                        }
                        break;
                }
            }
        }
    }
}
