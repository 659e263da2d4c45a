/*
 * Business logic for purchase invoices. It recalculates and stores supplier releases, links
 * invoice details to purchase order details, validates invoice part lines, removes tax and serial
 * number relations, and adjusts invoice and detail totals. Every DAL object gets the shared
 * `mapper`, so they all work in one session. Some helpers join an already started session; others
 * always begin and commit their own transaction. Release regeneration runs in this order: read the
 * configuration, load the release with its details, shift the events, reclassify them as firm or
 * forecast, add one forecast event, then insert everything as a new release. Validation failures
 * throw `SupplyTrackValidationException` codes; public methods wrap unexpected errors in
 * `SupplyTrackUnhandledException` along with the request URL.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL : GenericBLL<FacturaCompra, FacturaCompraDAL, int, FacturaFinder>
    {

        /// <summary>
        /// genera un nuevo release si el release actual es firme para seguir generando release nuevos
        /// </summary>
        /// <param name="release"></param>
        /// <param name="idPart"></param>
        /// <param name="cantidadOrden"></param>
        private void GenerateNewRelease(Release release, int idPart, decimal cantidadOrden)
        {
            // `acumuladoRelease` holds the quantity still missing to reach `cantidadOrden`;
            // `quantity` is what the single appended forecast event will carry.
            decimal acumuladoRelease = 0, quantity = 0;
            ReleaseConfigurationFinder releaseConfigurationFinder = new ReleaseConfigurationFinder();
            Release newRelease = new Release();

            // The configuration lookup matches the release's four locations, the part, its type
            // and the company, with the date range collapsed to the release date.
            releaseConfigurationFinder.IdSupplierLocation = release.IdSupplierLocation;
            releaseConfigurationFinder.IdCustomerLocation = release.IdCustomerLocation;
            releaseConfigurationFinder.IdOriginLocation = release.IdOriginLocation;
            releaseConfigurationFinder.IdDestinationLocation = release.IdDestinationLocation;
            releaseConfigurationFinder.IdPartModel = idPart;
            releaseConfigurationFinder.InitialDate = release.Date;
            releaseConfigurationFinder.FinalDate = release.Date;
            releaseConfigurationFinder.SearchConfiguration = true;
            releaseConfigurationFinder.Type = release.Type;
            releaseConfigurationFinder.IdCompany = idCompany;

            // Only the first configuration returned is used below; any others are ignored.
            IList<ReleaseConfiguration> releaseConfiguration = SelectReleaseConfiguration(releaseConfigurationFinder);
            List<ReleaseDetail> lstDetailsGeneral = new List<ReleaseDetail>();


            // A new release is written only when a configuration exists, it has
            // `GenerateNewRelease` set, and the release's final accumulated quantity is still
            // below the order quantity; otherwise nothing is stored.
            if (releaseConfiguration.Count > 0)
                if (releaseConfiguration[0].GenerateNewRelease)
                    if (release.FinalAccumulated < cantidadOrden)
                    {
                        //completo el release
                        newRelease = SelectReleaseWithLstDetails(release.IdRelease);
                        // `Accumulated` seeds the running total in
                        // `reassignEventsAcordingToConfiguration`, so the new release's events
                        // continue from where the old release ended.
                        newRelease.FinalAccumulated = release.FinalAccumulated;
                        newRelease.Accumulated = release.FinalAccumulated;
                        newRelease.Number = GenerateNumber(release.Number);
                        newRelease.IdPreviousRelease = release.IdRelease;
                        // The date is reset and the acceptance is cleared, so the copy is stored
                        // as a fresh, unaccepted release linked back through `IdPreviousRelease`.
                        newRelease.Date = DateTime.Now;
                        newRelease.AcceptedBy = string.Empty;
                        newRelease.DateAccepted = null;

                        // Dropping the earliest firm event moves the window forward by one event;
                        // the remaining firm and forecast events become the candidates for the new
                        // release.
                        if (newRelease.LstFirmDetails.Count > 0)
                            newRelease.LstFirmDetails.RemoveAt(0);

                        // Firm events come before forecast events, so the combined list stays in
                        // release order before the events are reclassified.
                        lstDetailsGeneral.AddRange((IEnumerable<ReleaseDetail>)newRelease.LstFirmDetails);
                        lstDetailsGeneral.AddRange((IEnumerable<ReleaseDetail>)newRelease.LstForeCastDetails);
                        //realizo calculos sobre release completo para ver que tipo de eventos lo componen
                        if (lstDetailsGeneral.Count > 0)
                        {
                            // The reassign call empties `lstDetailsGeneral` as it moves each
                            // detail into the release's new firm and forecast lists. The two
                            // AddRange calls that follow rebuild the combined list in its new
                            // order, with the recalculated Accumulated values.
                            reassignEventsAcordingToConfiguration(lstDetailsGeneral, newRelease, releaseConfiguration[0]);
                            lstDetailsGeneral.AddRange((IEnumerable<ReleaseDetail>)newRelease.LstFirmDetails);
                            lstDetailsGeneral.AddRange((IEnumerable<ReleaseDetail>)newRelease.LstForeCastDetails);

                            // The last event's Accumulated is the running total after all existing
                            // events. For example, an order of 1000 with a last accumulated value
                            // of 900 leaves 100 to schedule.
                            acumuladoRelease = cantidadOrden - lstDetailsGeneral[lstDetailsGeneral.Count - 1].Accumulated;

                            // When the existing events already reach or pass the order quantity,
                            // no extra event is added.
                            if (acumuladoRelease > 0)
                            {
                                ReleaseDetail detail = new ReleaseDetail();
                                detail.Firm = false;
                                // The new event is scheduled one configured interval after the
                                // last event. For example, with an interval of 2 in weeks, it
                                // falls 336 hours later.
                                detail.Date = lstDetailsGeneral[lstDetailsGeneral.Count - 1].Date + getReleaseConfigurationTimeSpan(releaseConfiguration[0]);
                                detail.ConfirmedDate = detail.Date;
                                // The event quantity is capped at QuantityPerEvent. With 400
                                // missing and 250 per event, this event carries 250 (accumulated
                                // 600+250=850); with 100 missing, it carries exactly 100. Only one
                                // event is added per call.
                                if (acumuladoRelease < releaseConfiguration[0].QuantityPerEvent) quantity = acumuladoRelease;
                                else quantity = releaseConfiguration[0].QuantityPerEvent;
                                detail.Quantity = quantity;
                                detail.ConfirmedQuantity = detail.Quantity;
                                detail.Accumulated = quantity +
                                            lstDetailsGeneral[lstDetailsGeneral.Count - 1].Accumulated;
                                newRelease.LstForeCastDetails.Add(detail);

                                // The list is rebuilt from the release so the new forecast event
                                // takes part in the final firm/forecast split.
                                lstDetailsGeneral = new List<ReleaseDetail>();

                                lstDetailsGeneral.AddRange((IEnumerable<ReleaseDetail>)newRelease.LstFirmDetails);
                                lstDetailsGeneral.AddRange((IEnumerable<ReleaseDetail>)newRelease.LstForeCastDetails);

                                //Reordeno.
                                reassignEventsAcordingToConfiguration(lstDetailsGeneral, newRelease, releaseConfiguration[0]);
                            }
                        }
                        // The release was loaded from an existing record, but the insert
                        // overwrites its IdRelease and every detail's ids, so it is stored as a
                        // new release with copies of the details.
                        InsertReleaseWithLstDetails(newRelease); //Grabo en BD

                    }
        }

        /// <summary>
        /// Inserta un Release con sus detalles
        /// </summary>
        /// <param name="release"></param>
        /// <returns></returns>
        private int InsertReleaseWithLstDetails(Release release)
        {
            // Details need the header's generated id, so the header is inserted first and its id
            // is stamped onto each firm and forecast detail before that detail is inserted.
            mapper.BeginTransaction();
            release.IdCompany = idCompany;
            release.CreatedBy = login;
            release.IdRelease = InsertRelease(release);
            foreach (ReleaseDetail d in release.LstFirmDetails)
            {
                d.IdRelease = release.IdRelease;
                d.IdReleaseDetail = InsertReleaseDetail(d);
            }
            foreach (ReleaseDetail d in release.LstForeCastDetails)
            {
                d.IdRelease = release.IdRelease;
                d.IdReleaseDetail = InsertReleaseDetail(d);
            }
            // The return value is the new release id; `GenerateNewRelease` does not use it.
            mapper.CommitTransaction();

            return release.IdRelease;
        }

        /// <summary>
        /// Insertar un detalle de un Release
        /// </summary>
        /// <param name="obj">ReleaseDetail</param>
        /// <returns></returns>
        private int InsertReleaseDetail(ReleaseDetail obj)
        {
            // A new DAL instance is bound to the shared mapper, so the insert runs inside whatever
            // transaction the caller opened.
            try
            {
                ReleaseDetailDAL dao = new ReleaseDetailDAL();
                dao.Map = mapper;
                return dao.Insert(obj);
            }
            catch (Exception ex)
            {
                // The rethrown exception keeps only the DAL message text, prefixed with a tier and
                // location tag.
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:ReleaseDetailDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Insert a Release
        /// </summary>
        /// <param name="obj">Release</param>
        /// <returns></returns>
        private int InsertRelease(Release obj)
        {
            // Bound to the shared mapper in the same way, so the header insert joins the caller's
            // open transaction.
            try
            {
                ReleaseDAL dao = new ReleaseDAL();
                dao.Map = mapper;
                return dao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:ReleaseDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// recalcular los acumulativos de los eventos de un release
        /// </summary>
        /// <param name="lstDetails"></param>
        /// <param name="releaseNew"></param>
        /// <param name="currentReleaseConfiguration"></param>
        private void reassignEventsAcordingToConfiguration(List<ReleaseDetail> lstDetails, Release releaseNew, ReleaseConfiguration currentReleaseConfiguration)
        {
            int releaseFirmDetailsCount, releaseForecastDetailsCount;
            // The running total starts from the release's Accumulated value, so each detail gets
            // `Accumulated = start + sum of quantities so far`. For example, a start of 500 with
            // quantities 100 and 200 gives 600 and 800.
            decimal accum = releaseNew.Accumulated;
            // Both lists are replaced, so the release ends up holding only what this method moves
            // into them.
            releaseNew.LstFirmDetails = new List<ReleaseDetail>();
            releaseNew.LstForeCastDetails = new List<ReleaseDetail>();
            ReleaseDetail detailTemp;

            // Without a configuration, or with zero firm and zero forecast events configured,
            // every detail becomes firm.
            if (currentReleaseConfiguration == null || (currentReleaseConfiguration.NumberFirmEvents == 0 &&
                currentReleaseConfiguration.NumberForecastEvents == 0))
            {
                releaseFirmDetailsCount = lstDetails.Count;
                releaseForecastDetailsCount = 0;
            }
            else
            {
                releaseFirmDetailsCount = currentReleaseConfiguration.NumberFirmEvents;
                // Whatever is left after the configured firm count becomes forecast. If the firm
                // count is at least the number of details, the firm loop takes all of them and the
                // forecast loop finds the list already empty.
                releaseForecastDetailsCount = lstDetails.Count - releaseFirmDetailsCount;
            }

            //agrego firmes
            while (releaseNew.LstFirmDetails.Count < releaseFirmDetailsCount && lstDetails.Count > 0)
            {
                detailTemp = lstDetails[0];
                detailTemp.Firm = true;
                detailTemp.Accumulated = accum = accum + detailTemp.Quantity;
                lstDetails.RemoveAt(0);
                releaseNew.LstFirmDetails.Add(detailTemp);
            }

            //agrego forecast
            while (releaseNew.LstForeCastDetails.Count < releaseForecastDetailsCount && lstDetails.Count > 0)
            {
                detailTemp = lstDetails[0];
                detailTemp.Firm = false;
                detailTemp.Accumulated = accum = accum + detailTemp.Quantity;
                lstDetails.RemoveAt(0);
                releaseNew.LstForeCastDetails.Add(detailTemp);
            }
        }

        /// <summary>
        /// retorna la amplitud de tiempo que tiene una configuración de release
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        private TimeSpan getReleaseConfigurationTimeSpan(ReleaseConfiguration configuration)
        {
            // MaxTimeBetweenEvents is in hours by default. A `UMTime` of 'D' scales it by 24 and
            // 'W' by 168; any other code leaves it in hours.
            int factor = 1;
            if (configuration != null)
            {
                switch (configuration.UMTime)
                {    //Asigna hora o semana como factor
                    case 'D':
                        factor = 24;
                        break;
                    case 'W':
                        factor = 24 * 7;
                        break;
                }
                return TimeSpan.FromHours((double)configuration.MaxTimeBetweenEvents * factor);
            }
            // Without a configuration, the interval is zero, so a new event would share the
            // previous event's date.
            return TimeSpan.Zero;
        }

        private Release SelectReleaseWithLstDetails(int idRelease)
        {
            ReleaseFinder releaseFinder = new ReleaseFinder();
            releaseFinder.IdRelease = idRelease;
            releaseFinder.Culture = Culture;

            // The release must exist; an empty result makes the `[0]` index throw.
            Release release = SelectRelease(releaseFinder)[0];

            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            releaseDetailFinder.IdRelease = release.IdRelease;

            // The same finder is reused, with Firm switched to load firm details first and
            // forecast details second.
            releaseDetailFinder.Firm = true;
            release.LstFirmDetails = SelectReleaseDetail(releaseDetailFinder);

            releaseDetailFinder.Firm = false;
            release.LstForeCastDetails = SelectReleaseDetail(releaseDetailFinder);
            return release;
        }

        /// <summary>
        /// Runs on the shared mapper and wraps any DAL failure with a location tag.
        /// </summary>
        private IList<ReleaseConfiguration> SelectReleaseConfiguration(ReleaseConfigurationFinder finder)
        {
            try
            {
                ReleaseConfigurationDAL dao = new ReleaseConfigurationDAL();
                dao.Map = mapper;
                return dao.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacBLL.cs; Class:ReleaseConfigurationDAL; Method:SelectReleaseConfiguration;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Update a Release
        /// </summary>
        /// <param name="release"></param>
        private void UpdateRelease(Release release)
        {
            ReleaseDAL dao = new ReleaseDAL();
            dao.Map = mapper;
            try
            {
                // When a session is already open, the update joins it and leaves commit to the
                // caller; otherwise it runs in its own short transaction.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    dao.Update(release);
                    mapper.CommitTransaction();
                }
                else
                {
                    dao.Update(release); //Procesa dentro de las transacciones de Facturas
                }
            }
            catch (Exception ex)
            {
                // The rollback runs in both cases, so a failure here also undoes the caller's open
                // transaction.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Loads one release by id. A DAL failure rolls back the current transaction before
        /// rethrowing.
        /// </summary>
        private Release SelectRelease(int idRelease)
        {
            ReleaseDAL dao = new ReleaseDAL();
            Release o = new Release();
            dao.Map = mapper;
            try
            {
                o = dao.Select(idRelease);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }

            return o;
        }


        /// <summary>
        /// Update a ReleaseDetails
        /// </summary>
        /// <param name="releaseDetail"></param>
        private void UpdateReleaseDetail(ReleaseDetail releaseDetail)
        {
            ReleaseDetailDAL dao = new ReleaseDetailDAL();
            dao.Map = mapper;
            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    dao.Update(releaseDetail);
                    mapper.CommitTransaction();
                }
                else
                {
                    dao.Update(releaseDetail); //Procesa dentro de las transacciones de Facturas
                }
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDetailDAL; Method:Update;\n" + ex.Message);
            }
        }


        /// <summary>
        /// `IsService` picks between the purchase-detail relation query and the logistic/service
        /// one; both use the same invoice detail and order detail ids.
        /// </summary>
        private IList<FacturaDetalleOrdenDetalle> SelectRelationsPurchaseDetailsOrdersDetails(int idInvoiceDetail, int idPurchaseOrderDetail, bool IsService)
        {
            FacturaDetalleOrdenDetalleDAL dao = new FacturaDetalleOrdenDetalleDAL();
            dao.Map = mapper;
            FacturaDetalleOrdenDetalleFinder finder = new FacturaDetalleOrdenDetalleFinder();
            IList<FacturaDetalleOrdenDetalle> retVal = null;

            finder.IdDetalleFactura = idInvoiceDetail;
            finder.IdPartesXOrdenCompra = idPurchaseOrderDetail;

            try
            {
                if (!IsService) retVal = dao.Select(finder);
                else retVal = dao.SelectLogisticInvoiceDetailOrderDetail(finder);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Runs a finder-based release query; callers such as `SelectReleaseWithLstDetails` index
        /// the result directly.
        /// </summary>
        private IList<Release> SelectRelease(ReleaseFinder releaseFinder)
        {
            IList<Release> lst = new List<Release>();
            ReleaseDAL dao = new ReleaseDAL();
            dao.Map = mapper;
            try
            {
                lst = dao.Select(releaseFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }

            return lst;
        }

        /// <summary>
        /// For each relation between the invoice detail and order details, the matching order
        /// detail is loaded, so the result follows the relation order.
        /// </summary>
        public IList<OrdenDetalle> SelectRelationsPurchaseOrdersDetails(int idInvoiceDetail, int idPurchaseOrderDetail, bool isService)
        {
            IList<FacturaDetalleOrdenDetalle> lstInvoiceDetailOrderDetail = null;
            OrdenDetalleDAL dao = new OrdenDetalleDAL();
            OrdenDetalleFinder finder = new OrdenDetalleFinder();
            dao.Map = mapper;
            IList<OrdenDetalle> list = new List<OrdenDetalle>();


            //Seleccion de las relaciones entre las facturas y detalle orden de compra.
            lstInvoiceDetailOrderDetail = SelectRelationsPurchaseDetailsOrdersDetails(idInvoiceDetail, idPurchaseOrderDetail, isService);
            // With no relations, the method returns an empty list.
            if (lstInvoiceDetailOrderDetail != null && lstInvoiceDetailOrderDetail.Count > 0)
            {
                OrdenDetalle orderDetailObj;
                IList<OrdenDetalle> serviceOrderDetails;
                foreach (FacturaDetalleOrdenDetalle fdod in lstInvoiceDetailOrderDetail)
                {
                    orderDetailObj = new OrdenDetalle();
                    // The single finder is reused; all four fields are reassigned on every
                    // iteration, so nothing carries over between relations.
                    finder.IdFacturaDetalle = fdod.IdDetalleFactura;
                    finder.IdPartesXOrdenCompra = fdod.IdPartesXOrdenCompra;
                    // The `IsValidUMPLessInvoice` app setting equals "1" turns on the
                    // `SinFacturar` filter.
                    finder.SinFacturar = (System.Configuration.ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1") ? true : false);
                    finder.SoloDetalles = true;
                    try
                    {
                        if (!isService)
                        {
                            // Purchase relations expect a matching order detail; an empty result
                            // makes `[0]` throw, and that exception is wrapped as unhandled below.
                            list.Add(dao.Select(finder)[0]); //Seleccion de los detalles de orden de compra
                        }
                        else
                        {
                            serviceOrderDetails = dao.SelectOrdenDetalleCompraServicio(finder);     //Selección del detalle de orden de compra de Servicio
                            // Service relations with no matching order detail are skipped instead
                            // of failing.
                            if (serviceOrderDetails.Count > 0)
                            {
                                list.Add(serviceOrderDetails[0]);
                            }
                        }
                    }
                    catch (SupplyTrack.Exceptions.SupplyTrackException exSP)
                    {
                        // Known application exceptions are rethrown unchanged after rolling back
                        // any open session; anything else is wrapped together with the connection,
                        // login and request URL.
                        if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                        throw exSP;
                    }
                    catch (Exception ex)
                    {
                        if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                        throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Always opens and commits its own transaction, even if a session is already open.
        /// </summary>
        private void UpdatePurchaseOrderDetail(OrdenDetalle purchaseOrderDetail)
        {
            OrdenDetalleDAL dao = new OrdenDetalleDAL();
            dao.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                dao.Update(purchaseOrderDetail);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:OrdenDetalleDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// For each order detail, the quantity returned by `Quantity` for that order detail and
        /// this invoice detail is subtracted from `CantidadOrden`. Each order detail is committed
        /// on its own through `UpdatePurchaseOrderDetail`.
        /// </summary>
        private void DecrementQuantityToPurchaseOrderDetail(IList<OrdenDetalle> lstOrders, int idInvoiceDetail)
        {
            decimal quantity = 0;
            if (lstOrders != null && lstOrders.Count > 0)
            {
                foreach (OrdenDetalle od in lstOrders)
                {
                    quantity = Quantity(od.IdPartesXOrdenCompra, idInvoiceDetail);
                    od.CantidadOrden = od.CantidadOrden - quantity;
                    UpdatePurchaseOrderDetail(od);
                }
            }
        }

        /// <summary>
        /// Each relation is deleted in its own transaction. If one fails, the loop stops, and
        /// deletions committed earlier stay in place.
        /// </summary>
        private void PhysicalDeleteRelationPurchaseOrdersDetails(IList<FacturaDetalleOrdenDetalle> lstInvoiceDetailOrderDetial)
        {
            FacturaDetalleOrdenDetalleDAL dao = new FacturaDetalleOrdenDetalleDAL();
            dao.Map = mapper;
            foreach (FacturaDetalleOrdenDetalle fdod in lstInvoiceDetailOrderDetial)
            {
                try
                {
                    mapper.BeginTransaction();
                    dao.PhysicalDelete(fdod);
                    mapper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaDetalleOrdenDetalleDAL; Method:PhysicalDelete;\n" + ex.Message);
                }
            }

        }


        /// <summary>
        /// Returns true when the invoice has at least one detail for the given part; a null or
        /// empty result counts as none.
        /// </summary>
        public bool existsInvoiceDetailForPart(int idInvoice, int idPart)
        {
            try
            {
                FacturaDetalleFinder finder = new FacturaDetalleFinder();
                finder.Culture = Culture;
                finder.IdFactura = idInvoice;
                finder.IdPart = idPart;
                IList<FacturaDetalleCompra> results = SelectPurchaseInvoiceDetailsDAL(finder);
                if (results == null || results.Count == 0) return false;
                else return true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException exSP)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exSP;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Returns the purchase invoice details that have no relation to any purchase order detail.
        /// </summary>
        private IList<FacturaDetalleCompra> SelectInvoiceDetailWithoutOrderDetails
                    ( IList<FacturaDetalleCompra> lstInvoiceDetails)
        {
            IList<FacturaDetalleOrdenDetalle> lstDetailOrderDetail = null;

            IList<FacturaDetalleCompra> lstDetailsWithoutRelation = new List<FacturaDetalleCompra>();

            // The same -1 value is passed with every call below; only the invoice detail id
            // varies.
            int idPurchaseOrderDetail = -1;

            if (lstInvoiceDetails != null && lstInvoiceDetails.Count > 0)
            {
                foreach (FacturaDetalleCompra pid in lstInvoiceDetails) //Por cada detalle de las factura
                {

                    // Always uses the non-service relation query, so only purchase relations are
                    // considered.
                    lstDetailOrderDetail = SelectRelationsPurchaseDetailsOrdersDetails(pid.IdDetalleFactura, idPurchaseOrderDetail, false); //Por cada detalle de la factura se toman las partes por orden de compra

                    if (lstDetailOrderDetail.Count == 0) //Ningun detalle de factura se encontró con relación a parte por orden de compra
                    {
                        lstDetailsWithoutRelation.Add(pid); //Lista donde se guardan los detalles que aún no han sido procesados por factura
                    }
                }
            }
            return lstDetailsWithoutRelation;
        }

        #region Validations

        /// <summary>
        /// The checks run in order and the first failure throws its code, so a line with several
        /// bad fields reports only the first one.
        /// </summary>
        public void ValidatePartDetailFields(FacturaDetalleCompra invoicePartDetail)
        {

            int item = 0;

            if (invoicePartDetail.CantidadUMC <= 0)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0023"); //El campo Cantidad UMC es obligatorio y su valor debe de ser numerico debe ser mayor a cero
            }

            if (invoicePartDetail.CantidadUMP <= 0)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0024"); //El campo Cantidad UMP es obligatorio y su valor debe de ser numerico debe ser mayor a cero
            }

            if (invoicePartDetail.IdFactura < 1)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0025"); //El campo Factura es obligatorio
            }

            if (invoicePartDetail.IdParte < 1)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0026"); //El campo Parte es obligatorio
            }

            // `Descripcion` must be non-null for this check to run.
            if (invoicePartDetail.Descripcion.Equals(string.Empty))
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0027"); //El campo Descripción es obligatorio
            }

            if (invoicePartDetail.IdUMC < 1)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0028"); //El campo UMC es obligatorio
            }

            if (invoicePartDetail.IdUMP < 1)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0029"); //El campo UMP es obligatorio
            }

            // Company settings decide whether a zero or negative unit price is accepted; without
            // `AllowZeroUnitaryPrice`, prices must be above zero.
            SettingsBLL set = new SettingsBLL(li);
            Settings compSet = set.SelectCompany(li.IdCompany);
            if (invoicePartDetail.PrecioUnitario <= 0 && !compSet.AllowZeroUnitaryPrice)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0030"); //El precio unitario debe ser mayor a 0.00
            }

            // The line number is recalculated from the invoice, the current item and the detail
            // id. A result of 0 is treated as a failure, and any other value overwrites `Item`.
            item = CalculateItem(invoicePartDetail.IdFactura, false, invoicePartDetail.Item, invoicePartDetail.IdDetalleFactura); //Calculo del No. Linea automaticamente
            if (item == 0)
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0032"); //Error al calcular el número de linea
            }
            invoicePartDetail.Item = item;
        }

        /// <summary>
        /// Returns whether the part model requires serial numbers; a part that is not found counts
        /// as not requiring them.
        /// </summary>
        private bool ValidatePartSerialNumbers(int idParteModelo)
        {
            // A `LoginInfo` is built from this instance's culture, login and company so that
            // `ParteBLL` runs with the same context.
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = culture;
            loginInfo.Login = login;
            loginInfo.IdCompany = idCompany;

            ParteModelo p = new ParteModelo();
            ParteBLL bll = new ParteBLL(loginInfo);
            bool thereAreBroaderEvents = false;

            p = bll.Select(idParteModelo);
            if (p != null) thereAreBroaderEvents = p.NumerosSerieObligatorio;

            return thereAreBroaderEvents;
        }


        public void ValidateQuantitys(FacturaDetalleCompra invoicePartDetail, IList<FacturaDetalleOrdenDetalle> lstRelationsInvoiceDetailPurchaseOrderDetail)
        {
            OrdenDetalle objPurchaseOrderDetail = new OrdenDetalle();

            decimal quantity = 0; //Variable para guardar las cantidades UMC de las ordenes de compra

            // With no relations, the sum is seeded with CantidadUMC itself, so the equality check
            // below always passes.
            if (lstRelationsInvoiceDetailPurchaseOrderDetail == null || lstRelationsInvoiceDetailPurchaseOrderDetail.Count <= 0)
                quantity = invoicePartDetail.CantidadUMC;

            if (lstRelationsInvoiceDetailPurchaseOrderDetail != null && lstRelationsInvoiceDetailPurchaseOrderDetail.Count > 0)
            {
                // The relation quantities must add up exactly to the invoice's CantidadUMC. For
                // example, relations of 40 and 60 match a line of 100, while 40 and 50 throw
                // 1BLL0033.
                foreach (FacturaDetalleOrdenDetalle fdodmod in lstRelationsInvoiceDetailPurchaseOrderDetail)
                {
                    FacturaDetalleOrdenDetalle fdod = fdodmod;
                    quantity = quantity + fdod.Cantidad;
                }
            }

            if (quantity != invoicePartDetail.CantidadUMC) //Validar cantidades y sumatoria de cantidades por ordenes de compra
            {
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0033"); //La suma de las cantidades por orden de compra deben ser igual a la cantidad del detalle de la factura
            }


            if (lstRelationsInvoiceDetailPurchaseOrderDetail != null && lstRelationsInvoiceDetailPurchaseOrderDetail.Count > 0)
            {
                quantity = 0;

                foreach (FacturaDetalleOrdenDetalle fdodmod in lstRelationsInvoiceDetailPurchaseOrderDetail)
                {
                    FacturaDetalleOrdenDetalle fdod = fdodmod;
                    objPurchaseOrderDetail = SelectPurchaseOrderDetail(fdod.IdPartesXOrdenCompra);
                    // With `IsValidUMPLessInvoice` set to "1", no relation may bill more than the
                    // order detail's remaining `CantidadPorFacturarUMC`.
                    if (System.Configuration.ConfigurationSettings.AppSettings["IsValidUMPLessInvoice"].ToString().Equals("1"))
                    {
                        if (objPurchaseOrderDetail.CantidadPorFacturarUMC < fdod.Cantidad)
                        {
                            throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0034"); //Error: La cantidad a facturar es mayor a la cantidad por facturar
                        }
                    }

                    if (objPurchaseOrderDetail != null && objPurchaseOrderDetail.CantidadUMC > 0)
                    {
                        // Each relation's quantity is converted to UMP using the order's UMP/UMC
                        // ratio. For example, an order of 10 UMC equal to 50 UMP turns a relation
                        // of 4 into 20 UMP. Orders with zero UMC add nothing.
                        quantity += fdod.Cantidad * objPurchaseOrderDetail.CantidadUMP / objPurchaseOrderDetail.CantidadUMC;
                    }

                }
            }


            // CantidadUMP is filled in only when it is zero. With no relations, it becomes
            // CantidadUMC, because the sum was seeded with that value.
            if (invoicePartDetail.CantidadUMP == 0)
            {
                invoicePartDetail.CantidadUMP = quantity;
            }

        }

        #endregion


        #region PublicMethodsDelete

        /// <summary>
        /// Elimina la relación del impuesto
        /// </summary>
        /// <param name="idDetail"></param>
        /// <param name="idTax"></param>
        public void PhysicalDeleteRelationTax(int idDetail, int idTax, int service)
        {
            // All reads, deletions and total adjustments run in one transaction, so a failure
            // rolls back every change made by this call.
            RelFacturaDetalleTaxDAL relDao = new RelFacturaDetalleTaxDAL();
            relDao.Map = mapper;
            IList<RelFacturaDetalleTax> lst = null;
            RelFinder fnd = new RelFinder();
            TaxDAL taxDAO = new TaxDAL();
            taxDAO.Map = mapper;
            Tax tax = new Tax();
            FacturaCompraDAL invoiceDao = new FacturaCompraDAL();
            invoiceDao.Map = mapper;
            FacturaCompra invoiceTemp = new FacturaCompra();
            fnd.MainId = idDetail;
            fnd.SecondaryId = idTax;
            // `service` is also passed as the finder type. A value of 1 selects service invoice
            // details below; any other value selects purchase invoice details.
            fnd.Type = service;
            try
            {
                mapper.BeginTransaction();
                lst = relDao.Select(fnd);
                if (lst != null && lst.Count > 0)
                {
                    decimal amount = 0;
                    int invoiceId = 0;
                    foreach (SupplyTrack.Objects.RelFacturaDetalleTax rel in lst)
                    {
                        tax = taxDAO.Select(rel.IdTax);
                        amount = rel.Importe;
                        // Template taxes are deleted together with the relation; other taxes are
                        // kept and only unlinked.
                        if (tax.Template)
                        {
                            taxDAO.PhysicalDelete(tax.IdTax);
                        }
                        relDao.PhysicalDelete(rel);
                        // The relation's amount is subtracted from the detail's tax and total. For
                        // example, a detail at 116 with a 16 tax relation drops to 100.
                        if (service == 1)
                        {
                            FacturaDetalleServicioDAL detDao = new FacturaDetalleServicioDAL();
                            detDao.Map = mapper;
                            FacturaDetalleServicio detailObj = detDao.Select(idDetail);
                            invoiceId = detailObj.IdFactura;
                            detailObj.Impuesto -= amount;
                            detailObj.Total -= amount;
                            detDao.Update(detailObj);
                        }
                        else
                        {
                            FacturaDetalleCompraDAL detDao = new FacturaDetalleCompraDAL();
                            detDao.Map = mapper;
                            FacturaDetalleCompra detailObj = detDao.Select(idDetail);
                            invoiceId = detailObj.IdFactura;
                            detailObj.Impuesto -= amount;
                            detailObj.Total -= amount;
                            detDao.Update(detailObj);
                        }
                        // The same amount is then taken off the parent invoice's taxes and total,
                        // and off ValorDolar when that is positive. For example, an invoice total
                        // of 1160 becomes 1144.
                        invoiceTemp = invoiceDao.Select(invoiceId);
                        invoiceTemp.Impuestos -= amount;
                        invoiceTemp.Total -= amount;
                        if (invoiceTemp.ValorDolar > 0)
                        {
                            invoiceTemp.ValorDolar -= amount;
                        }
                        invoiceDao.Update(invoiceTemp);
                    }
                }
                mapper.CommitTransaction();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException exSP)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw exSP;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrack.Exceptions.SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Deletes one serial number, joining the caller's session if one is open and otherwise
        /// using its own transaction; a failure rolls back either way.
        /// </summary>
        private void PhysicalDeleteRelationSerialNumberPrivate(int idSerialNumber)
        {
            PartModelSerialNumberDAL dao = new PartModelSerialNumberDAL();
            dao.Map = mapper;
            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    dao.PhysicalDelete(idSerialNumber);
                    mapper.CommitTransaction();
                }
                else
                {
                    dao.PhysicalDelete(idSerialNumber);
                }
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Removes one serial number only after checking the other serial numbers recorded for the
        /// same invoice detail.
        /// </summary>
        public void PhysicalDeleteRelationSerialNumber(int idSerialNumber)
        {
            IList<PartModelSerialNumber> lst = null;
            PartModelSerialNumber pmsn = new PartModelSerialNumber();
            PartModelSerialNumberDAL dao = new PartModelSerialNumberDAL();
            dao.Map = mapper;
            PartModelSerialNumberFinder finder = new PartModelSerialNumberFinder();

            try
            {
                pmsn = dao.Select(idSerialNumber);
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Select;\n" + ex.Message);
            }

            if (pmsn != null)
            {
                // An empty serial number filter together with the invoice detail id returns all
                // serial numbers of that detail, including this one.
                finder.SerialNumber = string.Empty;
                finder.IdInvoiceDetail = pmsn.IdInvoiceDetail;

                try
                {
                    lst = dao.Select(finder);
                }
                catch (Exception ex)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Select;\n" + ex.Message);
                }

                // With other serial numbers still on the detail, this one is deleted without
                // further checks.
                if (lst != null && lst.Count > 1)
                    PhysicalDeleteRelationSerialNumberPrivate(idSerialNumber);
                else
                    if (lst.Count == 1)
                    {
                        // When it is the only serial number left, it is deleted only if the part
                        // model does not require serial numbers; otherwise 1BLL0037 is thrown. If
                        // no serial number is found at all, nothing is deleted.
                        if (!ValidatePartSerialNumbers(pmsn.IdPart))
                        {
                            PhysicalDeleteRelationSerialNumberPrivate(idSerialNumber);
                        }
                        else
                        {
                            throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0037"); //El modelo de parte no acepta borrado de números de serie.
                        }
                    }



            }
            else
            {
                // An id that matches no serial number throws 1BLL0035.
                throw new SupplyTrack.Exceptions.SupplyTrackValidationException("1BLL0035"); //No se encontraron número de serie relacionado
            }


        }

        #endregion

    }
}
