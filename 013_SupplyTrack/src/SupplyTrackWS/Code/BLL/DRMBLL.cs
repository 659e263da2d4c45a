/*
 * Records and removes LORMETO entries while keeping the quantity totals tied to them in step.
 * Insert validates the entry, then opens one transaction to do several things: write the entry,
 * add its Quantity to the justified quantity of a reception detail or of a package-content
 * relation and its package identifier/packing list detail relation, add it to the shipped quantity
 * of the matching invoice/order row when Forward is set, and add it to the final accumulated
 * amount of the last release in a chain. Delete loads the stored entry, subtracts the same amounts
 * and then physically deletes the row. Each private helper builds a new DAL bound to the shared
 * mapper, so every read and write joins the transaction that the public method opened.
 */
#region Usings

using SupplyTrack.Exceptions;
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Collections;

#endregion
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer of LORMETO
    /// </summary>
    public class DRMBLL : GenericBLL<LORMETO, DRMDAL, Int32, LORMETOFinder>
    {
        #region Constructors

        /// <summary>
        /// Constructor Method
        /// </summary>
        /// <param name="info">Login</param>
        public DRMBLL(LoginInfo info)
            : base(info)
        {
        }

        #endregion

        /// <summary>
        /// Checks the entry before any database work, and each failure throws a validation
        /// exception with its message key. An entry without a package identifier (below 1) must
        /// name a reception detail, and an entry with one must name a package-content relation. The
        /// packing list detail and concept ids may be 0 but not negative, and Quantity must be
        /// nonzero. A Forward entry must have a negative Quantity: Quantity 0 is already rejected
        /// above, so only a positive Quantity reaches the last test.
        /// </summary>
        private void Validate(LORMETO lormeto)
        {
            if (lormeto.IdPackageIdentifier < 1)
            {
                if (lormeto.IdReceptionDetail < 1)
                {
                    throw new SupplyTrackValidationException("1BLL183");
                }
            }
            else
            {
                if (lormeto.IdRelReceptionPackageContent < 1)
                {
                    throw new SupplyTrackValidationException("1BLL186");
                }
            }

            if (lormeto.IdPackingListDetail < 0)
            {
                throw new SupplyTrackValidationException("1BLL178");
            }

            if (lormeto.Quantity == 0)
            {
                throw new SupplyTrackValidationException("1BLL124");
            }

            if (lormeto.IdCatLORMETOConcept < 0)
            {
                throw new SupplyTrackValidationException("1BLL184");
            }

            if (lormeto.Forward && lormeto.Quantity > 0)
            {
                throw new SupplyTrackValidationException("1BLL185");
            }
        }

        /// <summary>
        /// Adds a LORMETO entry and returns its new id. Validate runs before the transaction
        /// starts, so its exceptions leave nothing to roll back. Anything thrown after
        /// BeginTransaction, including the range checks below, also rolls back the inserted row.
        /// </summary>
        public override Int32 Insert(LORMETO lormeto)
        {
            Validate(lormeto);
            try
            {
                mapper.BeginTransaction();
                // The row is written first so its id is known; if a later check fails, the
                // rollback removes it again.
                lormeto.IdLORMETO = InsertLORMETO(lormeto);
                // The branch is chosen by IdReceptionDetail, not by IdPackageIdentifier as in
                // Validate, so an entry that carries both ids takes this reception path.
                if (lormeto.IdReceptionDetail > 0)
                {
                    ReceptionDetail receptionDetail = SelectReceptionDetail(lormeto.IdReceptionDetail);
                    receptionDetail.JustifiedQuantity += lormeto.Quantity;

                    // The new justified total may not pass Difference in the direction of its
                    // sign. With Difference 5 and JustifiedQuantity 3, a Quantity of 4 gives 7 > 5
                    // and throws. With Difference -5 and JustifiedQuantity -3, a Quantity of -4
                    // gives -7 < -5 and throws. The object only changes in memory until
                    // UpdateReceptionDetail.
                    if (receptionDetail.Difference > 0)
                    {
                        if (receptionDetail.Difference < receptionDetail.JustifiedQuantity)
                        {
                            throw new SupplyTrackValidationException("1BLL200");
                        }
                    }
                    else
                    {
                        if (receptionDetail.Difference > receptionDetail.JustifiedQuantity)
                        {
                            throw new SupplyTrackValidationException("1BLL200");
                        }
                    }

                    UpdateReceptionDetail(receptionDetail);
                    // When a serial number is attached, the first serial-number relation matching
                    // it and this packing list detail gets IdReceptionDetail -1. If no relation
                    // matches, nothing is changed.
                    if (lormeto.IdSerialNumber > 0)
                    {
                        RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
                        relPISNFinder.IdSerialNumber = lormeto.IdSerialNumber;
                        relPISNFinder.IdPackingListDetail = lormeto.IdPackingListDetail;
                        IList<RelPackageIdentifierSerialNumber> relPISNs = SelectRelPackageIdentifierSerialNumber(relPISNFinder);
                        if (relPISNs.Count > 0)
                        {
                            relPISNs[0].IdReceptionDetail = -1;
                            UpdateRelPackageIdentifierSerialNumber(relPISNs[0]);
                        }
                    }
                }
                else
                {
                    // Package path: the package-content relation goes through the same Difference
                    // bound as the reception detail above, and then the package identifier/packing
                    // list detail relation receives the same Quantity.
                    RelReceptionPackageContent relReceptionPackageContent = SelectRelReceptionPackageContent(lormeto.IdRelReceptionPackageContent);
                    relReceptionPackageContent.JustifiedQuantity += lormeto.Quantity;
                    if (relReceptionPackageContent.Difference > 0)
                    {
                        if (relReceptionPackageContent.Difference < relReceptionPackageContent.JustifiedQuantity)
                        {
                            throw new SupplyTrackValidationException("1BLL200");
                        }
                    }
                    else
                    {
                        if (relReceptionPackageContent.Difference > relReceptionPackageContent.JustifiedQuantity)
                        {
                            throw new SupplyTrackValidationException("1BLL200");
                        }
                    }
                    UpdateRelReceptionPackageContent(relReceptionPackageContent);
                    RelFinder relPILDFinder = new RelFinder();
                    relPILDFinder.MainId = lormeto.IdPackageIdentifier;
                    relPILDFinder.SecondaryId = lormeto.IdPackingListDetail;
                    // Only the first matching relation is updated. An empty result makes the [0]
                    // index throw, which rolls the transaction back.
                    IList<RelPackageIdentifierPackingListDetail> relPILDs = SelectRelPackageIdentifierPackingListDetail(relPILDFinder);
                    relPILDs[0].JustifiedQuantity += lormeto.Quantity;

                    UpdateRelPackageIdentifierPackingListDetail(relPILDs[0]);
                }

                // Loaded for both paths; its invoice, order and release ids drive the remaining
                // updates.
                PackingListDetail packingListDetail = SelectPackingListDetail(lormeto.IdPackingListDetail);

                if (lormeto.Forward)
                {
                    // The shipped quantity is only adjusted when the packing list detail has no
                    // IdPackingListDetailO above 0.
                    if (packingListDetail.IdPackingListDetailO <= 0)
                    {
                        FacturaDetalleOrdenDetalleFinder facturaDetalleOrdenDetalleFinder = new FacturaDetalleOrdenDetalleFinder();
                        facturaDetalleOrdenDetalleFinder.IdDetalleFactura = packingListDetail.IdInvoiceDetail;
                        facturaDetalleOrdenDetalleFinder.IdPartesXOrdenCompra = packingListDetail.IdOrderDetail;
                        // The first invoice/order row matching the invoice detail and order detail
                        // is used; without one, the index throws and everything rolls back.
                        FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle = SelectFacturaDetalleOrdenDetalle(facturaDetalleOrdenDetalleFinder)[0];

                        FacturaDetalle facturaDetalle = SelectFacturaDetalle(packingListDetail.IdInvoiceDetail);
                        // Quantity is scaled by the invoice detail's CantidadUMP over CantidadUMC
                        // before it is added. With CantidadUMP 12 and CantidadUMC 1, a Quantity of
                        // -2 adds -24. Because Validate forces Forward entries to be negative,
                        // this lowers CantidadEmbarcadaUMP.
                        facturaDetalleOrdenDetalle.CantidadEmbarcadaUMP +=
                            lormeto.Quantity * (facturaDetalle.CantidadUMP / facturaDetalle.CantidadUMC);

                        UpdateFacturaDetalleOrdenDetalle(facturaDetalleOrdenDetalle);
                    }
                }

                // The release is first looked up by its detail id. If that release points to a
                // next release, a second query fetches the last release, using LastRelease and the
                // same supplier, customer, origin, destination, order detail and type. The result
                // is used only if its first row has no next release, so an empty result or a chain
                // that still continues leaves every release unchanged.
                if (packingListDetail.IdReleaseDetail > 0)
                {
                    Release release = null;
                    ReleaseFinder releaseFinder = new ReleaseFinder();
                    IList<Release> releases = null;
                    //Se selecciona la cuenta del lado del proveedor.
                    releaseFinder.IdReleaseDetail = packingListDetail.IdReleaseDetail;
                    releases = SelectRelease(releaseFinder);
                    //En caso de que el release si tenga crossdock debe de ir a buscar la ultimaa cuenta.
                    if (releases != null && releases.Count > 0 && releases[0].IdNextRelease > 0)
                    {
                        // -1 clears the detail filter, so the second query matches on the copied
                        // fields instead.
                        releaseFinder.IdReleaseDetail = -1;
                        releaseFinder.LastRelease = true;
                        releaseFinder.IdSupplierLocation = releases[0].IdSupplierLocation;
                        releaseFinder.IdCustomerLocation = releases[0].IdCustomerLocation;
                        releaseFinder.IdOriginLocation = releases[0].IdOriginLocation;
                        releaseFinder.IdDestinationLocation = releases[0].IdDestinationLocation;
                        releaseFinder.IdOrderDetail = releases[0].IdOrderDetail;
                        releaseFinder.Type = releases[0].Type;
                        releases = SelectRelease(releaseFinder);
                    }

                    //Se caputura el release columna a actualizar.
                    if (releases != null && releases.Count > 0 && releases[0].IdNextRelease <= 0)
                        release = releases[0];
                    if (release != null)
                    {
                        // FinalAccumulated moves by the signed Quantity, so a negative entry
                        // lowers it.
                        release.FinalAccumulated += lormeto.Quantity;
                        UpdateRelease(release);
                    }
                }

                // All changes become durable together here; the id returned is the one set by
                // InsertLORMETO.
                mapper.CommitTransaction();
                return lormeto.IdLORMETO;
            }
            catch (SupplyTrackException se)
            {
                // SupplyTrackException and types derived from it are rethrown after rollback. The
                // rollback only runs if a session was started.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw se;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Every other exception is wrapped with the connection, login and current request
                // URL; this needs an active HttpContext. That includes the plain Exception the
                // helpers use to wrap DAL errors and index errors from empty lookups.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }




        #region Locals
        /// <summary>
        /// Each helper below creates a new DAL and binds it to the shared mapper so it uses the
        /// open transaction. It rewraps any error as a plain Exception whose message starts with
        /// the tier, class and method name. This one also stores the new id on the entry it was
        /// given.
        /// </summary>
        private Int32 InsertLORMETO(LORMETO lormeto)
        {
            DRMDAL lormetoDAL = new DRMDAL();
            lormetoDAL.Map = mapper;
            try
            {
                lormeto.IdLORMETO = lormetoDAL.Insert(lormeto);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:DRMDAL; Method:Insert;\n" + ex.Message);
            }
            return lormeto.IdLORMETO;
        }
        /// <summary>
        /// Returns whatever list the release DAL yields for the finder; callers check for null and
        /// for an empty list before using it.
        /// </summary>
        private IList<Release> SelectRelease(ReleaseFinder releaseFinder)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;

            IList<Release> releases = null;
            try
            {
                releases = releaseDAL.Select(releaseFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }

            return releases;
        }
        /// <summary>
        /// Loaded by id; callers read the result's fields directly.
        /// </summary>
        private PackingListDetail SelectPackingListDetail(Int32 idPackingListDetail)
        {
            PackingListDetailDAL packingListDetailDAL = new PackingListDetailDAL();
            packingListDetailDAL.Map = mapper;

            PackingListDetail packingListDetail = null;
            try
            {
                packingListDetail = packingListDetailDAL.Select(idPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:PackingListDetailDAL; Method:Select;\n" + ex.Message);
            }
            return packingListDetail;
        }
        /// <summary>
        /// Callers take element [0] of this list.
        /// </summary>
        private IList<FacturaDetalleOrdenDetalle> SelectFacturaDetalleOrdenDetalle(FacturaDetalleOrdenDetalleFinder facturaDetalleOrdenDetalleFinder)
        {
            FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
            facturaDetalleOrdenDetalleDAL.Map = mapper;

            IList<FacturaDetalleOrdenDetalle> facturaDetalleOrdenDetalles = null;
            try
            {
                facturaDetalleOrdenDetalles = facturaDetalleOrdenDetalleDAL.Select(facturaDetalleOrdenDetalleFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }
            return facturaDetalleOrdenDetalles;
        }
        /// <summary>
        /// Supplies the CantidadUMP and CantidadUMC used to scale Quantity.
        /// </summary>
        private FacturaDetalle SelectFacturaDetalle(Int32 idDetalleFactura)
        {
            FacturaDetalleDAL facturaDetalleDAL = new FacturaDetalleDAL();
            facturaDetalleDAL.Map = mapper;

            FacturaDetalle facturaDetalle = null;
            try
            {
                facturaDetalle = facturaDetalleDAL.Select(idDetalleFactura);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:FacturaDetalleDAL; Method:Select;\n" + ex.Message);
            }
            return facturaDetalle;
        }
        /// <summary>
        /// Returns the reception detail whose JustifiedQuantity callers adjust and write back.
        /// </summary>
        private ReceptionDetail SelectReceptionDetail(Int32 idReceptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;

            ReceptionDetail receptionDetail = null;
            try
            {
                receptionDetail = receptionDetailDAL.Select(idReceptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:ReceptionDetailDAL; Method:Select;\n" + ex.Message);
            }
            return receptionDetail;
        }
        /// <summary>
        /// Found by the package identifier as MainId and the packing list detail as SecondaryId.
        /// </summary>
        private IList<RelPackageIdentifierPackingListDetail> SelectRelPackageIdentifierPackingListDetail(RelFinder relFinder)
        {
            RelPackageIdentifierPackingListDetailDAL relPILDDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPILDDAL.Map = mapper;

            IList<RelPackageIdentifierPackingListDetail> relPILDs = null;
            try
            {
                relPILDs = relPILDDAL.Select(relFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Select;\n" + ex.Message);
            }

            return relPILDs;
        }
        private RelReceptionPackageContent SelectRelReceptionPackageContent(Int32 idRelReceptionPackageContent)
        {
            RelReceptionPackageContentDAL relReceptionPackageContenttDAL = new RelReceptionPackageContentDAL();
            relReceptionPackageContenttDAL.Map = mapper;

            RelReceptionPackageContent relReceptionPackageContent = null;
            try
            {
                relReceptionPackageContent = relReceptionPackageContenttDAL.Select(idRelReceptionPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:RelReceptionPackageContentDAL; Method:Select;\n" + ex.Message);
            }
            return relReceptionPackageContent;
        }
        
        /// <summary>
        /// The new LORMETO is overwritten by the DAL result before it is returned; Delete relies on
        /// the stored quantities and ids of this result.
        /// </summary>
        private LORMETO SelectLORMETO(Int32 idLORMETO)
        {
            DRMDAL lormetoDAL = new DRMDAL();
            lormetoDAL.Map = mapper;

            LORMETO lormeto = new LORMETO();
            try
            {
                lormeto = lormetoDAL.Select(idLORMETO);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:DRMDAL; Method:Select;\n" + ex.Message);
            }

            return lormeto;
        }
        /// <summary>
        /// Finder overload that returns the matching entries as the DAL yields them.
        /// </summary>
        private IList<LORMETO> SelectLORMETO(LORMETOFinder lormetoFinder)
        {
            DRMDAL lormetoDAL = new DRMDAL();
            lormetoDAL.Map = mapper;

            IList<LORMETO> drms;
            try
            {
                drms = lormetoDAL.Select(lormetoFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:DRMDAL; Method:Select;\n" + ex.Message);
            }
            return drms;
        }
        /// <summary>
        /// Callers use only the first match.
        /// </summary>
        private IList<RelPackageIdentifierSerialNumber> SelectRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumberFinder relPISNFinder)
        {
            RelPackageIdentifierSerialNumberDAL relPISNDAL = new RelPackageIdentifierSerialNumberDAL();
            relPISNDAL.Map = mapper;

            IList<RelPackageIdentifierSerialNumber> relPISNs;
            try
            {
                relPISNs = relPISNDAL.Select(relPISNFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Select;\n" + ex.Message);
            }
            return relPISNs;
        }
        /// <summary>
        /// The update helpers follow the same pattern: each writes the given object through a
        /// mapper-bound DAL, so the write is undone if the transaction rolls back.
        /// </summary>
        private void UpdateRelease(Release release)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            try
            {
                releaseDAL.Update(release);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:ReleaseDAL; Method:Update;\n" + ex.Message);
            }
        }
        private void UpdateFacturaDetalleOrdenDetalle(FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle)
        {
            FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
            facturaDetalleOrdenDetalleDAL.Map = mapper;
            try
            {
                facturaDetalleOrdenDetalleDAL.Update(facturaDetalleOrdenDetalle);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:Update;\n" + ex.Message);
            }
        }
        private void UpdateReceptionDetail(ReceptionDetail receptionDetail)
        {
            ReceptionDetailDAL receptionDetailDAL = new ReceptionDetailDAL();
            receptionDetailDAL.Map = mapper;
            try
            {
                receptionDetailDAL.Update(receptionDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:ReceptionDetailDAL; Method:Update;\n" + ex.Message);
            }
        }
        private void UpdateRelPackageIdentifierPackingListDetail(RelPackageIdentifierPackingListDetail relPackageIdentifierPackingListDetail)
        {
            RelPackageIdentifierPackingListDetailDAL relPackingListDetailDAL = new RelPackageIdentifierPackingListDetailDAL();
            relPackingListDetailDAL.Map = mapper;
            try
            {
                relPackingListDetailDAL.Update(relPackageIdentifierPackingListDetail);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:RelPackageIdentifierPackingListDetailDAL; Method:Update;\n" + ex.Message);
            }
        }
        private void UpdateRelReceptionPackageContent(RelReceptionPackageContent relReceptionPackageContent)
        {
            RelReceptionPackageContentDAL relReceptionPackageContentDAL = new RelReceptionPackageContentDAL();
            relReceptionPackageContentDAL.Map = mapper;
            try
            {
                relReceptionPackageContentDAL.Update(relReceptionPackageContent);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:RelReceptionPackageContentDAL; Method:Update;\n" + ex.Message);
            }
        }
        private void UpdateRelPackageIdentifierSerialNumber(RelPackageIdentifierSerialNumber relPackageIdentifierSerialNumber)
        {
            RelPackageIdentifierSerialNumberDAL relPackageIdentifierSerialNumberDAL = new RelPackageIdentifierSerialNumberDAL();
            relPackageIdentifierSerialNumberDAL.Map = mapper;
            try
            {
                relPackageIdentifierSerialNumberDAL.Update(relPackageIdentifierSerialNumber);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:RelPackageIdentifierSerialNumberDAL; Method:Update;\n" + ex.Message);
            }
        }
        #endregion
        #region Locals
        /// <summary>
        /// Method to modify a register from database in the current schema
        /// </summary>
        /// <param name="idLORMETO">LORMETO principal Id to delete.</param>
        public void Delete(Int32 idLORMETO)
        {
            
            // Deletes an entry by undoing what Insert added, using the quantities stored on the
            // row rather than any caller data. All adjustments and the delete run inside one
            // transaction, so a failure at any step leaves both the totals and the row as they
            // were.
            try
            {
                //To start Transaction...
                mapper.BeginTransaction();
                //First restore the Justified Quantity in the detail selected in this LORMETO ...
                LORMETO lormeto = SelectLORMETO(idLORMETO);
                // Reception path, again chosen by IdReceptionDetail; no Difference bound is
                // checked when subtracting.
                if (lormeto.IdReceptionDetail > 0)
                {
                    ReceptionDetail receptionDetail = SelectReceptionDetail(lormeto.IdReceptionDetail);
                    receptionDetail.JustifiedQuantity -= lormeto.Quantity;
                    UpdateReceptionDetail(receptionDetail);
                    // The serial-number relation is found through the reception detail's
                    // IdPackingListDetail, and its IdReceptionDetail is set to 0, where Insert set
                    // -1. If nothing matches, the [0] index throws and everything rolls back.
                    if (lormeto.IdSerialNumber > 0)
                    {
                        RelPackageIdentifierSerialNumberFinder relPISNFinder = new RelPackageIdentifierSerialNumberFinder();
                        relPISNFinder.IdPackingListDetail = receptionDetail.IdPackingListDetail;
                        relPISNFinder.IdSerialNumber = lormeto.IdSerialNumber;
                        RelPackageIdentifierSerialNumber relPISN = SelectRelPackageIdentifierSerialNumber(relPISNFinder)[0];
                        relPISN.IdReceptionDetail = 0;
                        UpdateRelPackageIdentifierSerialNumber(relPISN);
                    }
                }
                else
                {
                    // Package path: the package identifier/packing list detail relation and then
                    // the package-content relation are each lowered by Quantity.
                    RelFinder relPILDFinder = new RelFinder();
                    relPILDFinder.MainId = lormeto.IdPackageIdentifier;
                    relPILDFinder.SecondaryId = lormeto.IdPackingListDetail;

                    IList<RelPackageIdentifierPackingListDetail> relpackageIdentifierPackingListDetail =
                        SelectRelPackageIdentifierPackingListDetail(relPILDFinder);
                    relpackageIdentifierPackingListDetail[0].JustifiedQuantity -= lormeto.Quantity;

                    UpdateRelPackageIdentifierPackingListDetail(relpackageIdentifierPackingListDetail[0]);
                    RelReceptionPackageContent relReceptionPackageContent = SelectRelReceptionPackageContent(lormeto.IdRelReceptionPackageContent);
                    relReceptionPackageContent.JustifiedQuantity -= lormeto.Quantity;
                    UpdateRelReceptionPackageContent(relReceptionPackageContent);
                }


                //Second change in the Finalaccummulated on the Release detail and the Justified quantity on the FacturaDetalleOrdenDetalle Table
                PackingListDetail packingListDetail = SelectPackingListDetail(lormeto.IdPackingListDetail);

                // Unlike Insert, this branch does not test IdPackingListDetailO, so every Forward
                // entry subtracts its scaled Quantity from CantidadEmbarcadaUMP.
                if (lormeto.Forward)
                {
                    FacturaDetalleOrdenDetalleFinder facturaDetalleOrdenDetalleFinder =
                        new FacturaDetalleOrdenDetalleFinder();

                    facturaDetalleOrdenDetalleFinder.IdDetalleFactura =
                        packingListDetail.IdInvoiceDetail;
                    facturaDetalleOrdenDetalleFinder.IdPartesXOrdenCompra =
                        packingListDetail.IdOrderDetail;

                    FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle =
                        SelectFacturaDetalleOrdenDetalle(facturaDetalleOrdenDetalleFinder)[0];

                    FacturaDetalle facturaDetalle =
                        SelectFacturaDetalle(packingListDetail.IdInvoiceDetail);

                    // Same scaling as in Insert, but subtracted: with CantidadUMP 12, CantidadUMC
                    // 1 and Quantity -2, the shipped quantity rises by 24.
                    facturaDetalleOrdenDetalle.CantidadEmbarcadaUMP -=
                        lormeto.Quantity * (facturaDetalle.CantidadUMP / facturaDetalle.CantidadUMC);

                    UpdateFacturaDetalleOrdenDetalle(facturaDetalleOrdenDetalle);
                }

                // Same release-chain lookup as in Insert; the last release's FinalAccumulated is
                // lowered by Quantity.
                if (packingListDetail.IdReleaseDetail > 0)
                {
                    Release release = null;
                    ReleaseFinder releaseFinder = new ReleaseFinder();
                    IList<Release> releases = null;
                    //Se selecciona la cuenta del lado del proveedor.
                    releaseFinder.IdReleaseDetail = packingListDetail.IdReleaseDetail;
                    releases = SelectRelease(releaseFinder);
                    //En caso de que el release si tenga crossdock debe de ir a buscar la ultimaa cuenta.
                    if (releases != null && releases.Count > 0 && releases[0].IdNextRelease > 0)
                    {
                        releaseFinder.IdReleaseDetail = -1;
                        releaseFinder.LastRelease = true;
                        releaseFinder.IdSupplierLocation = releases[0].IdSupplierLocation;
                        releaseFinder.IdCustomerLocation = releases[0].IdCustomerLocation;
                        releaseFinder.IdOriginLocation = releases[0].IdOriginLocation;
                        releaseFinder.IdDestinationLocation = releases[0].IdDestinationLocation;
                        releaseFinder.IdOrderDetail = releases[0].IdOrderDetail;
                        releaseFinder.Type = releases[0].Type;
                        releases = SelectRelease(releaseFinder);
                    }

                    //Se caputura el release columna a actualizar.
                    if (releases != null && releases.Count > 0 && releases[0].IdNextRelease <= 0)
                        release = releases[0];
                    if (release != null)
                    {
                        release.FinalAccumulated -= lormeto.Quantity;
                        UpdateRelease(release);
                    }
                }

                // The row is removed only after all totals have been restored.
                DeleteLORMETO(idLORMETO);

                //Finally Commit Transaction.
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException se)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw se;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        #region Locals

        /// <summary>
        /// Physically deletes the row through the mapper-bound DAL, inside the caller's
        /// transaction.
        /// </summary>
        private void DeleteLORMETO(Int32 idLORMETO)
        {
            DRMDAL lormetoDAL = new DRMDAL();
            lormetoDAL.Map = mapper;
            try
            {
                lormetoDAL.PhysicalDelete(idLORMETO);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:DRMBLL.cs; Class:DRMDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }
        #endregion

        #endregion


    }
}
