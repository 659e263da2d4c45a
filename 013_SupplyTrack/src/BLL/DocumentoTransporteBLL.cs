/*
 * Business-layer logic for transport documents. It validates the inputs for a reshipment and
 * checks that a cargo release is ready to have a transport document built from it. It also finds
 * the transport documents a company can still relate, and runs document searches, redirecting
 * WMS-pending searches to a WMS-reception query. Most of the file is private lookup helpers. Each
 * one creates a new DAL object, attaches this instance's mapper so every query shares one session,
 * and rethrows failures as a plain Exception whose message names the tier, DAL class and method.
 * The company filter comes from the write-only IdCompany property, so it must be set before the
 * company-scoped searches run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using edt_Library.Src.Model.BL;
using edt_Library.Src.Model.Concrete;
using edt_Library.Src.Model.DAL;
using edt_Library.Src.DAL;
using edt_Library.Src.Model.WMS;


namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL : GenericBLL<DocumentoTransporte, DocumentoTransporteDAL, int, DocumentoTransporteFinder>
    {
        /// <summary>
        /// Per-instance list of ListRollBack entries. It starts empty so members can add to it
        /// without a null check; each BLL instance has its own list.
        /// </summary>
        protected List<ListRollBack> ListRB = new List<ListRollBack>();

        /// <summary>
        /// Hands the caller's login information to the generic base, which supplies the shared
        /// mapper, culture and login members used throughout this class.
        /// </summary>
        public DocumentoTransporteBLL(LoginInfo info) : base (info) { }

        /// <summary>
        /// Write-only setter for the company id. AvailableBLRelate, AvailableBLRelateFull and the
        /// WMS branch of Select copy this value into their finders, so it must be assigned before
        /// those calls or they filter by whatever company id is already held.
        /// </summary>
        public int IdCompany
        {
            set { idCompany = value; }
        }

      
        /// <summary>
        /// Checks each packing list picked for a reshipment and stops at the first bad item. Each
        /// item needs a positive packing-list id and a positive cargo-release id. An empty list
        /// passes, and a null list fails with a NullReferenceException when foreach enumerates it.
        /// </summary>
        private void ValidateReship(IList<PackingList> lisPackingList)
        {
            foreach (PackingList pl in lisPackingList)
            {
                if (pl.IdPackingList < 1)
                {
                    throw new SupplyTrackValidationException("1BLL173");
                }

                if (pl.IdCargoRelease < 1)
                {
                    throw new SupplyTrackValidationException("1BLL209");
                }
            }
        }

        /// <summary>
        /// Checks each reception detail of a reshipment in a fixed order: the cargo-release-detail
        /// link, then its own id, then the quantity. Only the first failing rule for the first bad
        /// item is reported.
        /// </summary>
        private void ValidateReship(IList<ReceptionDetail> lisReceptionDetail)
        {
            foreach (ReceptionDetail rd in lisReceptionDetail)
            {
                if (rd.IdCargoReleaseDetail < 1)
                {
                    throw new SupplyTrackValidationException("1BLL211");
                }

                if (rd.IdReceptionDetail < 1)
                {
                    throw new SupplyTrackValidationException("1BLL183");
                }

                // The quantity must be at least 1, so a detail with 0 cumulative quantity is
                // rejected.
                if (rd.QuantityCUM < 1)
                {
                    throw new SupplyTrackValidationException("1BLL124");
                }

            }
        }

        /// <summary>
        /// Checks each package of a reshipment. It needs a positive package id, a cargo-release
        /// link, a destination location and a quantity greater than zero. The missing-cargo-release
        /// message code matches the packing-list overload, and the quantity code matches the
        /// reception-detail overload.
        /// </summary>
        private void ValidateReship(IList<BLPackage> lisBLPackage)
        {
            foreach (BLPackage blp in lisBLPackage)
            {
                if (blp.IdBLPackage < 1)
                {
                    throw new SupplyTrackValidationException("1BLL190");
                }

                if (blp.IdCargoRelease < 1)
                {
                    throw new SupplyTrackValidationException("1BLL209");
                }

                if (blp.IdDestinationLocation < 1)
                {
                    throw new SupplyTrackValidationException("1BLL208");
                }

                // The test is written as "not greater than zero", so both 0 and negative
                // quantities throw.
                if (!(blp.Quantity > 0))
                {
                    throw new SupplyTrackValidationException("1BLL124");
                }
            }
        }

        /// <summary>
        /// Decides whether a cargo release can become a transport document; it throws a validation
        /// exception at the first rule that fails. Field checks on the object itself run first,
        /// then three database lookups: destinations, tracking-number uniqueness and release
        /// details. A null release is rejected by the outer else.
        /// </summary>
        private void ValidateCargoReleaseForBL(CargoRelease cargoRelease)
        {
            if (cargoRelease != null)
            {
                // A release that has already been reshipped cannot be used.
                if (cargoRelease.ReShipped)
                {
                    throw new SupplyTrackValidationException("1BLL248");
                }

                // The transport type, transport supplier, tracking number and currency must all be
                // set before any database lookup runs.
                if (cargoRelease.IdTransportType < 1)
                {
                    throw new SupplyTrackValidationException("1BLL241");
                }

                if (cargoRelease.IdTransportSupplier < 1)
                {
                    throw new SupplyTrackValidationException("1BLL242");
                }

                // The tracking number is checked for null or empty only; a whitespace-only value
                // passes here and is then used in the uniqueness search below.
                if (String.IsNullOrEmpty(cargoRelease.TrackingNumber))
                {
                    throw new SupplyTrackValidationException("1BLL243");
                }

                if (cargoRelease.IdCurrency < 1)
                {
                    throw new SupplyTrackValidationException("1BLL253");
                }

                // Loads the destinations linked to this release, using the release id as the main
                // key and the current culture.
                RelFinder finder = new RelFinder();
                finder.Culture = culture;
                finder.MainId = cargoRelease.IdCargoRelease;
                IList<RelCargoReleaseDestination> lisRelCargoReleaseDestination = SelectRelCargoReleaseDestination(finder);
                // A null result and an empty list both count as "no destination" and fail the same
                // way.
                if (lisRelCargoReleaseDestination == null || lisRelCargoReleaseDestination.Count < 1)
                {
                    throw new SupplyTrackValidationException("1BLL249");
                }

                // Searches for existing transport documents whose number exactly equals the
                // release's tracking number. If any is found the number is taken, and the release
                // is refused.
                DocumentoTransporteFinder transportDocumentFinder = new DocumentoTransporteFinder();
                transportDocumentFinder.ExactBLNumber = true;
                transportDocumentFinder.NumeroGuia = cargoRelease.TrackingNumber;
                IList<DocumentoTransporte> lisTransportDocument = SelectTransportDocumentDAL(transportDocumentFinder);
                if (lisTransportDocument != null && lisTransportDocument.Count > 0)
                {
                    throw new SupplyTrackValidationException("1BLL245");
                }

                // Loads the release's detail lines by cargo-release id.
                CargoReleaseDetailFinder cargoReleaseDetailFinder = new CargoReleaseDetailFinder();
                cargoReleaseDetailFinder.IdCargoRelease = cargoRelease.IdCargoRelease;               
                IList<CargoReleaseDetails> lisCargoReleaseDetails = SelectCargoReleaseDetail(cargoReleaseDetailFinder);
                // There must be at least one detail line, and every line must point to a packing
                // list. For example, three lines with packing-list ids 5, 0 and 7 fail on the
                // second line.
                if (lisCargoReleaseDetails != null && lisCargoReleaseDetails.Count > 0)
                {
                    foreach (CargoReleaseDetails detail in lisCargoReleaseDetails)
                    {
                        if (!(detail.IdPackingList > 0))
                        {
                            throw new SupplyTrackValidationException("1BLL246");
                        }
                    }
                }
                else
                {
                    throw new SupplyTrackValidationException("1BLL250");
                }
                
            }
            else
            {
                // Reached only when the cargo release passed in is null.
                throw new SupplyTrackValidationException("1BLL244");
            }
        }

        /// <summary>
        /// Returns the active transport documents of the current company, for the given transport
        /// type, that can still be related. It sets the packing-list, not-related and surcharge
        /// flags on the finder and passes the finder to SelectTransportDocument.
        /// </summary>
        public IList<DocumentoTransporte> AvailableBLRelate(int IdTransportType, int IdCarrier)
        {
            DocumentoTransporteFinder transportDocumentFinder = new DocumentoTransporteFinder();
            // The carrier filter is applied only for a positive id. Passing 0 or a negative value
            // leaves the carrier unset, so documents from every carrier of that transport type are
            // returned.
            if (IdCarrier > 0)
                transportDocumentFinder.IdTransportista = IdCarrier;
            // The company comes from the value stored through IdCompany. The transport type is
            // always applied, even when it is 0.
            transportDocumentFinder.IdCompania = idCompany;
            transportDocumentFinder.PackingList = true;
            transportDocumentFinder.Activo = true;
            transportDocumentFinder.NoRelacionados = true;
            transportDocumentFinder.IdTipoTransporte = IdTransportType;
            transportDocumentFinder.Culture = this.Culture;
            transportDocumentFinder.Surcharges = true;
            IList<DocumentoTransporte> lisTransportDocument = null;
            lisTransportDocument = SelectTransportDocument(transportDocumentFinder);
            return lisTransportDocument;
        }

        /// <summary>
        /// Same search as AvailableBLRelate, but the not-related and surcharge filters depend on
        /// extraChargesInvoice.
        /// </summary>
        public IList<DocumentoTransporte> AvailableBLRelateFull(int IdTransportType, int IdCarrier, Boolean extraChargesInvoice)
        {
            DocumentoTransporteFinder transportDocumentFinder = new DocumentoTransporteFinder();
            if (IdCarrier > 0)
                transportDocumentFinder.IdTransportista = IdCarrier;
            transportDocumentFinder.IdCompania = idCompany;
            transportDocumentFinder.PackingList = true;
            transportDocumentFinder.Activo = true;
            transportDocumentFinder.IdTipoTransporte = IdTransportType;
            transportDocumentFinder.Culture = this.Culture;
            // When extraChargesInvoice is false, the full not-related filter and the surcharge
            // flag are set. When it is true, both stay at the finder's defaults, so documents are
            // not narrowed by those conditions.
            if(!extraChargesInvoice)
            {
                transportDocumentFinder.NoRelacionadosFull  = true;
                transportDocumentFinder.Surcharges = true;
            }
            IList<DocumentoTransporte> lisTransportDocument = null;
            lisTransportDocument = SelectTransportDocument(transportDocumentFinder);
            return lisTransportDocument;
        }

        /// <summary>
        /// Runs a transport-document search through a DAL bound to this instance's mapper. When the
        /// finder asks for WMS-pending documents, the finder is rewritten before the query, so the
        /// caller's finder object is changed by this call.
        /// </summary>
        public override IList<DocumentoTransporte> Select(DocumentoTransporteFinder documentoTransporteFinder)
        {
             DocumentoTransporteDAL dal = new DocumentoTransporteDAL();
             IList<DocumentoTransporte> lisdocumentoTransporte = new List<DocumentoTransporte>();
             dal.Map = this.mapper;


             // The WMS branch runs if either the plain or the YMS pending flag is set. Only the
             // plain flag triggers the destination lookup below.
             if (documentoTransporteFinder.PendingForWMS.Equals(true) || documentoTransporteFinder.YMSPendingForWMS.Equals(true))
             {
                 try
                 {
                     // Looks up the destination location to decide whether the search should be
                     // treated as YMS-pending.
                     if (documentoTransporteFinder.PendingForWMS.Equals(true))
                     {
                         UbicacionDAL locDAL = new UbicacionDAL();
                         locDAL.Map = mapper;
                         Ubicacion locDestination = new Ubicacion();
                         // The placeholder location created above is replaced by whatever the DAL
                         // returns for IdDestinationLocation.
                         locDestination = locDAL.Select(documentoTransporteFinder.IdDestinationLocation);
                         // Found with YMS set: YMSPendingForWMS becomes true. Found without YMS:
                         // the flag keeps the value the caller gave. Not found: the flag is
                         // cleared. For example, a request with PendingForWMS true and
                         // YMSPendingForWMS false for a non-YMS location keeps false.
                         if (locDestination != null)
                         {
                             if (locDestination.YMS.Equals(true)) { documentoTransporteFinder.YMSPendingForWMS = true; }
                         }
                         else { documentoTransporteFinder.YMSPendingForWMS = false; }
                     }

                 }
                 catch (Exception SelectException)
                 {
                     // This catch rolls back without checking whether a session was started,
                     // unlike the catches around the main query below.
                     mapper.RollBackTransaction();
                     throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:UbicacionDAL; Method:Select;\n" + SelectException.Message);
                 }

                 // After the location check, the search is forced to the current company. The
                 // plain pending flag is cleared and replaced by WMSReception, so the DAL runs a
                 // WMS-reception query rather than a pending query.
                 documentoTransporteFinder.IdCompania = idCompany;
                 documentoTransporteFinder.PendingForWMS = false;
                 documentoTransporteFinder.IdDestinationLocation = documentoTransporteFinder.IdDestinationLocation;
                 documentoTransporteFinder.WMSReception = true;
             }

             // The main query. Failures roll back an open session first, so a caller's transaction
             // does not stay half-done.
             try
             {
                 
                 lisdocumentoTransporte = dal.Select(documentoTransporteFinder);

             }
             catch (SupplyTrackException BLLExcepcion)
             {
                 // Domain exceptions are rolled back only if the mapper reports an open session,
                 // then rethrown as they are.
                 if (mapper.IsSessionStarted)
                 {
                     mapper.RollBackTransaction();
                 }

                 throw BLLExcepcion;
             }
             catch (Exception excepcion)
             {
                 if (mapper.IsSessionStarted)
                 {
                     mapper.RollBackTransaction();
                 }
                 // Any other failure is wrapped with the connection, the user's login and the
                 // current request URL. This reads HttpContext.Current, so it needs a live HTTP
                 // request context to build the exception.
                 throw new SupplyTrackUnhandledException(excepcion, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
             }
             return lisdocumentoTransporte;
        }

        /// <summary>
        /// Returns the exception-tracking records for the finder's invoice details straight from
        /// the DAL. There is no try/catch here, so DAL errors reach the caller unwrapped and no
        /// rollback is done.
        /// </summary>
        public IList<ExceptionTrack> SelectExceptionsxInvoiceDetailBL(DocumentoTransporteFinder finder) 
        {
            IList<ExceptionTrack> ExceptionsTrack = new List<ExceptionTrack>();          
            DocumentoTransporteDAL dal = new DocumentoTransporteDAL();                        

            dal.Map = this.mapper;

            return dal.SelectExceptionsxInvoiceDetailBL(finder);
            
        }

        #region Methods

        #region SELECT

        /// <summary>
        /// Loads quotation rows through a TabuladorDAL bound to the shared mapper. A DAL failure is
        /// rethrown as a plain Exception carrying only the inner message, so the original exception
        /// type and stack are not kept, and no rollback happens here.
        /// </summary>
        private IList<Tabulador> SelectQuotation(TabuladorFinder quotationFinder)
        {
            TabuladorDAL tabuladorDAL = new TabuladorDAL();
            tabuladorDAL.Map = this.mapper;

            IList<Tabulador> lisTabulador = new List<Tabulador>();
            try
            {
                lisTabulador = tabuladorDAL.Select(quotationFinder);
            }
            catch (Exception SelectException)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:TabuladorDAL; Method:Select;\n" + SelectException.Message);
            }


            return lisTabulador;
        }

        /// <summary>
        /// Loads one transport document by id. The result is whatever the DAL returns, and failures
        /// are rewrapped with a message naming the DAL method.
        /// </summary>
        private DocumentoTransporte SelectDocumentoTransporte(int id)
        {
            DocumentoTransporteDAL dataAccessLayer = new DocumentoTransporteDAL();
            dataAccessLayer.Map = this.mapper;
            try
            {
                DocumentoTransporte Object = dataAccessLayer.Select(id);
                return Object;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Public lookup of the single transport document matching a cargo-release finder. Unlike
        /// the list searches, it returns one object, and it does not roll back on failure.
        /// </summary>
        public DocumentoTransporte SelectDocumentoTransporteXCargoRelease(DocumentoTransporteFinder param)                    
        {
            DocumentoTransporteDAL dataAccessLayer = new DocumentoTransporteDAL();
            dataAccessLayer.Map = this.mapper;
            try
            {
                DocumentoTransporte Object = dataAccessLayer.SelectDocumentoTransporteXCargoRelease(param);
                return Object;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:DocumentoTransporteDAL; Method:SelectDocumentoTransporteXCargoRelease;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Finder overload of SelectDocumentoTransporte. The DAL is created inside the try block,
        /// so a failure while building it is also rewrapped.
        /// </summary>
        private IList<DocumentoTransporte> SelectDocumentoTransporte(DocumentoTransporteFinder documentoTransporteFinder)
        {
            try
            {
                DocumentoTransporteDAL dataAccessLayer = new DocumentoTransporteDAL();
                dataAccessLayer.Map = this.mapper;
                IList<DocumentoTransporte> lisObject = dataAccessLayer.Select(documentoTransporteFinder);
                
                return lisObject;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Loads service rates for the finder. A failure is rewrapped without rollback, leaving
        /// transaction handling to the caller.
        /// </summary>
        private IList<ServiceRate> SelectServiceRate(ServiceRateFinder finder)
        {
            try
            {
                ServiceRateDAL dataAccessLayer = new ServiceRateDAL();
                dataAccessLayer.Map = this.mapper;
                IList<ServiceRate> lisObject = dataAccessLayer.Select(finder);
                return lisObject;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:ServiceRateDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Loads tabulator cost rows for the finder through a new CostoTabuladorDAL on the shared
        /// mapper.
        /// </summary>
        private IList<CostoTabulador> SelectCostoTabulador(CostoTabuladorFinder finder)
        {
            try
            {
                CostoTabuladorDAL dataAccessLayer = new CostoTabuladorDAL();
                dataAccessLayer.Map = this.mapper;
                IList<CostoTabulador> lisCostoTabulador = dataAccessLayer.Select(finder);
                return lisCostoTabulador;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CostoTabuladorDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Loads one tabulator by id. Together with the finder overload below and SelectQuotation,
        /// it uses TabuladorDAL with the same error text.
        /// </summary>
        private Tabulador SelectTabulador(int idTabulador)
        {
            try
            {
                TabuladorDAL dataAccessLayer = new TabuladorDAL();
                dataAccessLayer.Map = this.mapper;
                Tabulador tabulador = dataAccessLayer.Select(idTabulador);
                
                return tabulador;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:TabuladorDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Finder overload returning every tabulator that matches. The body is the same as
        /// SelectQuotation's.
        /// </summary>
        private IList<Tabulador> SelectTabulador(TabuladorFinder finder)
        {
            try
            {
                TabuladorDAL dataAccessLayer = new TabuladorDAL();
                dataAccessLayer.Map = this.mapper;
                IList<Tabulador> lisTabulador = dataAccessLayer.Select(finder);

                return lisTabulador;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:TabuladorDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Loads measure-unit catalog entries matching the catalog finder.
        /// </summary>
        private IList<CatMeasureUnit> SelectCatMeasureUnit(CatalogFinder finder)
        {
            try
            {
                CatMeasureUnitDAL dataAccessLayer = new CatMeasureUnitDAL();
                dataAccessLayer.Map = this.mapper;
                IList<CatMeasureUnit> lisObject = dataAccessLayer.Select(finder);
                return lisObject;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CatMeasureUnitDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Loads one measure unit by id, returning whatever the DAL gives for that id.
        /// </summary>
        private CatMeasureUnit SelectCatMeasureUnit(int id)
        {
            try
            {
                CatMeasureUnitDAL dataAccessLayer = new CatMeasureUnitDAL();
                dataAccessLayer.Map = this.mapper;
                CatMeasureUnit Object = dataAccessLayer.Select(id);
                return Object;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:CatMeasureUnitDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Loads the link rows between packing-list details, cargo-release details and reception
        /// details for the relation finder.
        /// </summary>
        private IList<RelPackingListDetailRelCargoReleaseDetailReceptionDetail> SelectRelPLDRCRDRD(RelFinder finder)
        {
            RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL dataAccessLayer = new RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL();
            dataAccessLayer.Map = this.mapper;
            IList<RelPackingListDetailRelCargoReleaseDetailReceptionDetail> lisRelPLDRCRDRD;
            try
            {
                lisRelPLDRCRDRD = dataAccessLayer.Select(finder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL; Method:Select;\n" + excepcion.Message);
            }
            return lisRelPLDRCRDRD;
        }

        /// <summary>
        /// Returns the DAL's packing-list result directly from inside the try block, so there is no
        /// local copy.
        /// </summary>
        private IList<PackingList> SelectPackingList(PackingListFinder finder)
        {
            PackingListDAL dataAccessLayer = new PackingListDAL();
            dataAccessLayer.Map = this.mapper;
            try
            {

                return dataAccessLayer.Select(finder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Loads one packing list by id.
        /// </summary>
        private PackingList SelectPackingList(int idPackingList)
        {
            PackingListDAL dataAccessLayer = new PackingListDAL();
            dataAccessLayer.Map = this.mapper;
            // This new PackingList is only a placeholder. It is overwritten by the DAL result, so
            // the caller receives exactly what the DAL returns, not this empty object.
            PackingList Object = new PackingList();
            try
            {

                Object = dataAccessLayer.Select(idPackingList);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDAL; Method:Select;\n" + excepcion.Message);
            }
            return Object;
        }

        /// <summary>
        /// Loads one cargo-release detail by id. The empty object made first is replaced by the DAL
        /// result.
        /// </summary>
        private CargoReleaseDetails SelectCargoReleaseDetail(int idCargoReleaseDetail)
        {
            CargoReleaseDetailsDAL dataAccessLayer = new CargoReleaseDetailsDAL();
            dataAccessLayer.Map = this.mapper;
            CargoReleaseDetails Object = new CargoReleaseDetails();
            try
            {

                Object = dataAccessLayer.Select(idCargoReleaseDetail);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:CargoReleaseDetailsDAL; Method:Select;\n" + excepcion.Message);
            }
            return Object;
        }

        /// <summary>
        /// Loads one reception detail by id, with the same placeholder-then-overwrite pattern.
        /// </summary>
        private ReceptionDetail SelectReceptionDetail(int idReceptionDetail)
        {
            ReceptionDetailDAL dataAccessLayer = new ReceptionDetailDAL();
            dataAccessLayer.Map = this.mapper;
            ReceptionDetail Object = new ReceptionDetail();
            try
            {

                Object = dataAccessLayer.Select(idReceptionDetail);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + excepcion.Message);
            }
            return Object;
        }

        /// <summary>
        /// Loads one packing-list detail by id.
        /// </summary>
        private PackingListDetail SelectPackingListDetail(int idPackingListDetail)
        {
            PackingListDetailDAL dataAccessLayer = new PackingListDetailDAL();
            dataAccessLayer.Map = this.mapper;
            PackingListDetail Object = new PackingListDetail();
            try
            {

                Object = dataAccessLayer.Select(idPackingListDetail);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + excepcion.Message);
            }
            return Object;
        }

        /// <summary>
        /// Loads the packing-list details matching the finder. The local is assigned only inside
        /// the try block; a failure leaves the method by throwing.
        /// </summary>
        private IList<PackingListDetail> SelectPackingListDetail(PackingListDetailFinder packingListDetailFinder)
        {
            PackingListDetailDAL dataAccessLayer = new PackingListDetailDAL();
            dataAccessLayer.Map = this.mapper;
            IList<PackingListDetail> lisPackingListDetail;
            try
            {

                lisPackingListDetail = dataAccessLayer.Select(packingListDetailFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + excepcion.Message);
            }
            return lisPackingListDetail;
        }

        /// <summary>
        /// Loads one cargo release by id. The default CargoRelease is discarded once the DAL
        /// returns, so callers see the DAL's result.
        /// </summary>
        private CargoRelease SelectCargoRelease(int idCargoRelease)
        {
            CargoReleaseDAL cargoReleaseDAL = new CargoReleaseDAL();
            cargoReleaseDAL.Map = this.mapper;
            CargoRelease cargoRelease = new CargoRelease();
            try
            {
                cargoRelease = cargoReleaseDAL.Select(idCargoRelease);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:CargoReleaseDAL; Method:Select;\n" + excepcion.Message);
            }

            return cargoRelease;
        }

        /// <summary>
        /// Loads the links between package identifiers and serial numbers for the finder.
        /// </summary>
        private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
        {
            RelPackageIdentifierSerialNumberDAL dataAccessLayer = new RelPackageIdentifierSerialNumberDAL();
            dataAccessLayer.Map = this.mapper;
            IList<RelPackageIdentifierSerialNumber> lisRelPackageIdentifierSerialNumber;
            try
            {
                lisRelPackageIdentifierSerialNumber = dataAccessLayer.Select(relPISNFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisRelPackageIdentifierSerialNumber;
        }

        /// <summary>
        /// Loads the links between cargo-release details and reception details matching the finder.
        /// </summary>
        private IList<RelCargoReleaseDetailReceptionDetail> SelectRelCargoReleaseDetailReceptionDetail(RelCargoReleaseDetailFinder relCargoReleaseDetailFinder)
        {
            RelCargoReleaseDetailReceptionDetailDAL dataAccessLayer = new RelCargoReleaseDetailReceptionDetailDAL();
            dataAccessLayer.Map = this.mapper;
            IList<RelCargoReleaseDetailReceptionDetail> lisRelCargoReleaseDetailReceptionDetail;
            try
            {
                lisRelCargoReleaseDetailReceptionDetail = dataAccessLayer.Select(relCargoReleaseDetailFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelCargoReleaseDetailReceptionDetailDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisRelCargoReleaseDetailReceptionDetail;
        }

        /// <summary>
        /// Loads the packages matching the package finder.
        /// </summary>
        private IList<BLPackage> SelectBLPackage(BLPackageFinder blPackageFinder)
        {
            BLPackageDAL dataAccessLayer = new BLPackageDAL();
            dataAccessLayer.Map = this.mapper;
            IList<BLPackage> lisBLPackage;
            try
            {
                lisBLPackage = dataAccessLayer.Select(blPackageFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:BLPackageDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisBLPackage;
        }

        /// <summary>
        /// Loads one package by id.
        /// </summary>
        private BLPackage SelectBLPackage(int idBLPackage)
        {
            BLPackageDAL dataAccessLayer = new BLPackageDAL();
            dataAccessLayer.Map = this.mapper;
            BLPackage Object = new BLPackage();
            try
            {

                Object = dataAccessLayer.Select(idBLPackage);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:BLPackageDAL; Method:Select;\n" + excepcion.Message);
            }
            return Object;
        }

        /// <summary>
        /// Loads the package identifiers matching the finder.
        /// </summary>
        private IList<PackageIdentifier> SelectPackageIdentifier(PackageIdentifierFinder packageIdentifierFinder)
        {
            PackageIdentifierDAL dataAccessLayer = new PackageIdentifierDAL();
            dataAccessLayer.Map = this.mapper;
            IList<PackageIdentifier> lisPackageIdentifier;
            try
            {
                lisPackageIdentifier = dataAccessLayer.Select(packageIdentifierFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisPackageIdentifier;
        }

        /// <summary>
        /// Loads one package identifier by id.
        /// </summary>
        private PackageIdentifier SelectPackageIdentifier(int idPackageIdentifier)
        {
            PackageIdentifierDAL dataAccessLayer = new PackageIdentifierDAL();
            dataAccessLayer.Map = this.mapper;
            PackageIdentifier Object = new PackageIdentifier();
            try
            {

                Object = dataAccessLayer.Select(idPackageIdentifier);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageIdentifierDAL; Method:Select;\n" + excepcion.Message);
            }
            return Object;
        }

        /// <summary>
        /// Loads the package contents matching the finder.
        /// </summary>
        private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
        {
            PackageContentDAL dataAccessLayer = new PackageContentDAL();
            dataAccessLayer.Map = this.mapper;
            IList<PackageContent> lisPackageContent;
            try
            {
                lisPackageContent = dataAccessLayer.Select(packageContentFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:PackageContentDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisPackageContent;
        }

        /// <summary>
        /// Loads the links between package contents and invoice orders for the relation finder.
        /// </summary>
        private IList<RelPackageContentInvoiceOrder> SelectRelPackageContentInvoiceOrder(RelFinder relFinder)
        {
            RelPackageContentInvoiceOrderDAL dataAccessLayer = new RelPackageContentInvoiceOrderDAL();
            dataAccessLayer.Map = this.mapper;
            IList<RelPackageContentInvoiceOrder> lisRelPackageContent;
            try
            {
                lisRelPackageContent = dataAccessLayer.Select(relFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageContentInvoiceOrderDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisRelPackageContent;
        }

        /// <summary>
        /// Loads the links between package identifiers and packing-list details for the relation
        /// finder.
        /// </summary>
        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
        {
            RelPackageIdentifierPackingListDetailDAL dataAccessLayer = new RelPackageIdentifierPackingListDetailDAL();
            dataAccessLayer.Map = this.mapper;
            IList<RelPackageIdentifierPackingListDetail> lisRelPackageIdentifierPackingListDetail;
            try
            {
                lisRelPackageIdentifierPackingListDetail = dataAccessLayer.Select(relFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisRelPackageIdentifierPackingListDetail;
        }

        /// <summary>
        /// Finder overload of SelectReceptionDetail, returning every reception detail that matches.
        /// </summary>
        private IList<ReceptionDetail> SelectReceptionDetail(ReceptionDetailFinder receptionDetailFinder)
        {
            ReceptionDetailDAL dataAccessLayer = new ReceptionDetailDAL();
            dataAccessLayer.Map = this.mapper;
            IList<ReceptionDetail> lisReceptionDetail;
            try
            {
                lisReceptionDetail = dataAccessLayer.Select(receptionDetailFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisReceptionDetail;
        }

        /// <summary>
        /// Loads one logistic route by id; the DAL is created inside the try so construction errors
        /// are also rewrapped.
        /// </summary>
        private RutaLogistica SelectRutaLogistica(int id)
        {
            try
            {
                RutaLogisticaDAL dataAccessLayer = new RutaLogisticaDAL();
                dataAccessLayer.Map = this.mapper;
                RutaLogistica Object = dataAccessLayer.Select(id);
                return Object;
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:CargoReleaseBLL.cs; Class:RutaLogisticaDAL; Method:Select;\n" + excepcion.Message);
            }
        }

        /// <summary>
        /// Used by ValidateCargoReleaseForBL to get a release's destinations. The caller treats
        /// both null and an empty result as a validation failure.
        /// </summary>
        private IList<RelCargoReleaseDestination> SelectRelCargoReleaseDestination(RelFinder relFinder)
        {
            RelCargoReleaseDestinationDAL dataAccessLayer = new RelCargoReleaseDestinationDAL();
            dataAccessLayer.Map = this.mapper;
            IList<RelCargoReleaseDestination> lisRelCargoReleaseDestination;
            try
            {
                lisRelCargoReleaseDestination = dataAccessLayer.Select(relFinder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RelCargoReleaseDestinationDAL; Method:Select;\n" + excepcion.Message);
            }
            return lisRelCargoReleaseDestination;
        }

        /// <summary>
        /// Transport-document search used by ValidateCargoReleaseForBL's tracking-number check. It
        /// starts from a null result, and that null is never returned, because a failure always
        /// throws.
        /// </summary>
        private IList<DocumentoTransporte> SelectTransportDocumentDAL(DocumentoTransporteFinder documentoTransporteFinder)
        {
            DocumentoTransporteDAL dataAccessLayer = new DocumentoTransporteDAL();
            dataAccessLayer.Map = this.mapper;
            IList<DocumentoTransporte> lisTransportDocument = null;
            try
            {
                lisTransportDocument = dataAccessLayer.Select(documentoTransporteFinder);
            }
            catch (Exception excepcion)
            {
                // Unlike the other lookup helpers, this one rolls the mapper's transaction back
                // before rewrapping. A failed uniqueness check during validation therefore also
                // undoes the work in the current transaction.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisTransportDocument;
        }

        /// <summary>
        /// Loads the detail lines of a cargo release for ValidateCargoReleaseForBL, which treats an
        /// empty result as an error.
        /// </summary>
        private IList<CargoReleaseDetails> SelectCargoReleaseDetail(CargoReleaseDetailFinder finder)
        {
            CargoReleaseDetailsDAL dataAccessLayer = new CargoReleaseDetailsDAL();
            dataAccessLayer.Map = this.mapper;
            // The empty list is replaced by the DAL's result. That is why the caller still checks
            // for null before counting.
            IList<CargoReleaseDetails> lisCargoReleaseDetails = new List<CargoReleaseDetails>();
            try
            {
                lisCargoReleaseDetails = dataAccessLayer.Select(finder);
            }
            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:CargoReleaseDetailsDAL; Method:Select;\n" + excepcion.Message);
            }


            return lisCargoReleaseDetails;
        }

        /// <summary>
        /// Loads the logistic routes matching the route finder through a RutaLogisticaDAL on the
        /// shared mapper.
        /// </summary>
        private IList<RutaLogistica> SelectLogisticRoute(RutaLogisticaFinder logisticRouteFinder)
        {
            RutaLogisticaDAL logisticRouteDAL = new RutaLogisticaDAL();
            logisticRouteDAL.Map = this.mapper;
            IList<RutaLogistica> lisRutaLogistica;
            try
            {
                lisRutaLogistica = logisticRouteDAL.Select(logisticRouteFinder);
            }

            catch (Exception excepcion)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:RutaLogisticaDAL; Method:Select;\n" + excepcion.Message);
            }

            return lisRutaLogistica;
        }

        /// <summary>
        /// Loads one location by id. It uses the same error text as the location lookup inside
        /// Select, but it does not roll back.
        /// </summary>
        private Ubicacion SelectLocation(int idLocation)
        {
            UbicacionDAL locationDAL = new UbicacionDAL();
            locationDAL.Map = this.mapper;
            Ubicacion location = new Ubicacion();
            try
            {
                location = locationDAL.Select(idLocation);
            }
            catch (Exception SelectException)
            {
                throw new Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:UbicacionDAL; Method:Select;\n" + SelectException.Message);
            }

            return location;
        }

        #endregion SELECT
        #endregion
    }
}
