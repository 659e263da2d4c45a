/*
 * Handles sales invoice business rules. It splits release events into firm and forecast lists with
 * running accumulated totals, links invoice details to order details, and attaches taxes and
 * serial numbers to invoice details. It can also physically delete a detail with its dependent
 * records and then recalculate the invoice. Most data access goes through a DAL object bound to
 * the shared mapper, and most calls wrap one DAL operation in their own begin/commit. On failure
 * they roll back and throw a new Exception whose message prefixes a location string to the
 * original text. The deletion helpers check mapper.IsSessionStarted and open a transaction only
 * when none is active, so they can run inside an outer one.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data;
using System.Web;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, int, FacturaFinder>
    {

        #region Release

        /// <summary>
        /// Reordena los eventos segun la configuracion del release
        /// </summary>
        /// <param name="lstDetails">lista de eventos a reordenar</param>
        /// <param name="releaseNew">release modelo</param>
        /// <param name="currentReleaseConfiguration">configuracion del release</param>
        private void reassignEventsAcordingToConfiguration(List<ReleaseDetail> lstDetails, Release releaseNew, ReleaseConfiguration currentReleaseConfiguration)
        {
            // Target sizes for the two lists. The firm count comes from the configuration or
            // defaults to every event; the forecast count takes what remains.
            int NumberFirmEvents;
            int NumberForecastEvents;

            // Running total seeded from the release's stored accumulated value. Each moved detail
            // adds its Quantity, carrying across from the firm loop into the forecast loop:
            // starting at 100 with quantities 10, 20, 30 gives Accumulated values of 110, 130 and
            // 160.
            decimal nAccdi = releaseNew.Accumulated;

            // Both target lists are replaced, so anything already held in releaseNew's lists is
            // dropped before the split.
            releaseNew.LstFirmDetails = new List<ReleaseDetail>();
            releaseNew.LstForeCastDetails = new List<ReleaseDetail>();

            // A missing configuration, or one with zero firm and zero forecast events, makes every
            // event firm. For example, 5 details give 5 firm and 0 forecast.
            if (currentReleaseConfiguration == null || ((currentReleaseConfiguration.NumberFirmEvents == 0 && currentReleaseConfiguration.NumberForecastEvents == 0)))
            {
                NumberFirmEvents = lstDetails.Count;
                NumberForecastEvents = 0;
            }
            else
            {
                // With 3 configured firm events and 5 details, 3 become firm and 2 forecast. With
                // 7 firm events and 5 details, the forecast count becomes -2, so the forecast loop
                // never runs and all 5 end up firm.
                NumberFirmEvents = currentReleaseConfiguration.NumberFirmEvents;
                NumberForecastEvents = lstDetails.Count - NumberFirmEvents;
            }

            // Details are taken from the front of the caller's list and removed from it, so their
            // original order is kept across both target lists. The Count check stops the loop once
            // the source list runs out.
            while (releaseNew.LstFirmDetails.Count < NumberFirmEvents && lstDetails.Count > 0)
            {
                ReleaseDetail nDetail = lstDetails[0];
                nDetail.Firm = true;
                // The chained assignment advances the running total and stores it on the detail in
                // one step, so each detail records the total including itself.
                nDetail.Accumulated = nAccdi = nAccdi + nDetail.Quantity;
                lstDetails.RemoveAt(0);
                releaseNew.LstFirmDetails.Add(nDetail);
            }

            // Continues from wherever the firm loop stopped in lstDetails. When the firm count did
            // not exceed the list size, this loop empties the source list.
            while (releaseNew.LstForeCastDetails.Count < NumberForecastEvents && lstDetails.Count > 0)
            {
                ReleaseDetail nDetail = lstDetails[0];
                nDetail.Firm = false;
                nDetail.Accumulated = nAccdi = nAccdi + nDetail.Quantity;
                lstDetails.RemoveAt(0);
                releaseNew.LstForeCastDetails.Add(nDetail);
            }

        }

        /// <summary>
        /// Selecciona la configuracion del release
        /// </summary>
        /// <param name="finder">finder de la configuracion</param>
        /// <returns></returns>
        private IList<ReleaseConfiguration> SelectReleaseConfiguration(ReleaseConfigurationFinder finder)
        {
            try
            {
                // Runs on the shared mapper without opening a transaction of its own. Only the
                // original message text survives in the rethrown exception.
                return new ReleaseConfigurationDAL { Map = this.mapper }.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacBLL.cs; Class:ReleaseConfigurationDAL; Method:SelectReleaseConfiguration;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Selecciona el release pero con los detalles del mismo en listas separadas
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        private Release SelectReleaseWithLstDetails(int idRelease)
        {
            // Looks up the release by id, carrying the BLL's Culture, and uses only the first
            // matching result.
            ReleaseFinder releaseFinder = new ReleaseFinder();
            releaseFinder.IdRelease = idRelease;
            releaseFinder.Culture = Culture;
            Release release = SelectRelease(releaseFinder)[0];

            // The same finder is used twice with only Firm changed, so firm details and forecast
            // details come from two separate queries for the same release.
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            releaseDetailFinder.IdRelease = release.IdRelease;
            releaseDetailFinder.Firm = true;
            release.LstFirmDetails = SelectReleaseDetail(releaseDetailFinder);

            // Changing only Firm keeps the IdRelease filter from the first query.
            releaseDetailFinder.Firm = false;
            release.LstForeCastDetails = SelectReleaseDetail(releaseDetailFinder);

            return release;
        }

        /// <summary>
        /// Actualiza el release
        /// </summary>
        /// <param name="release"></param>
        private void UpdateRelease(Release release)
        {
            // The update runs in its own transaction. Any DAL failure is rolled back and rethrown
            // as a plain Exception carrying the original message.
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                releaseDAL.Update(release);
                mapper.CommitTransaction();
            }
            catch (Exception eRelease)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDAL; Method:Update;\n" + eRelease.Message);
            }
        }

        /// <summary>
        /// Selecciona el release
        /// </summary>
        /// <param name="idRelease"></param>
        /// <returns></returns>
        private Release SelectRelease(int idRelease)
        {
            // The placeholder instance is replaced by whatever the DAL returns for the id, inside
            // a short transaction.
            ReleaseDAL releaseDAL = new ReleaseDAL();
            Release release = new Release();
            releaseDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                release = releaseDAL.Select(idRelease);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }

            return release;
        }

        /// <summary>
        /// Actualiza la informacion de un detalle del release
        /// </summary>
        /// <param name="releaseDetail"></param>
        private void UpdateReleaseDetail(ReleaseDetail releaseDetail)
        {
            // Updates one release detail in its own transaction, rolling back and rethrowing with
            // a location prefix on failure.
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
            releaseDetailDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                releaseDetailDAL.Update(releaseDetail);
                mapper.CommitTransaction();
            }
            catch (Exception eReleaseDetail)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDetailDAL; Method:Update;\n" + eReleaseDetail.Message);
            }
        }

        /// <summary>
        /// Selecciona los detalles del release
        /// </summary>
        /// <param name="releaseDetailFinder"></param>
        /// <returns></returns>
        private IList<ReleaseDetail> SelectReleaseDetail(ReleaseDetailFinder releaseDetailFinder)
        {
            // Starts with an empty list, which is replaced by the DAL result of the filtered
            // select inside a short transaction.
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
            releaseDetailDAL.Map = mapper;

            IList<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();

            try
            {
                mapper.BeginTransaction();
                lstReleaseDetails = releaseDetailDAL.Select(releaseDetailFinder);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + ex.Message);
            }
            return lstReleaseDetails;
        }

        #endregion

        /// <summary>
        /// Inserta o actualiza la relacion entre el detalle de la factura y el detalle de la orden
        /// </summary>
        /// <param name="idInvoiceDetail">id del detalle de la factura</param>
        /// <param name="idOrderDetail">id del detalle de la orden</param>
        /// <param name="quantityToRelationInUMP">cantidad a relacionar</param>
        /// <param name="idReleaseDetail">id del detalle del release</param>
        /// <param name="idMaxMinEvent">id del evento max min</param>
        /// <returns></returns>
        public int InsertRelationSaleOrderDetail(int idInvoiceDetail, int idOrderDetail, decimal quantityToRelationInUMP, int idReleaseDetail, int idMaxMinEvent)
        {
            // Stays 0 when an existing relation is updated. Only the insert path returns the value
            // from the DAL's Insert.
            int result = 0;
            FacturaDetalleOrdenDetalle notification = null;

            // The relation is identified by the pair of invoice detail id and order detail id.
            FacturaDetalleOrdenDetalleFinder fDetail = new FacturaDetalleOrdenDetalleFinder();
            fDetail.IdDetalleFactura = idInvoiceDetail;
            fDetail.IdPartesXOrdenCompra = idOrderDetail;

            try
            {
                // A single transaction covers both the lookup and the insert or update. The two
                // helper methods open none of their own, so they run inside this one.
                mapper.BeginTransaction();

                IList<FacturaDetalleOrdenDetalle> notificationList = SelectFacturaDetalleOrdenDetalleDAL(fDetail);

                // No relation for the pair yet, so a new one is created carrying the full quantity
                // and both event ids.
                if (notificationList == null || notificationList.Count == 0)
                {
                    notification = new FacturaDetalleOrdenDetalle();
                    notification.Cantidad = quantityToRelationInUMP;
                    notification.IdDetalleFactura = idInvoiceDetail;
                    notification.IdPartesXOrdenCompra = idOrderDetail;
                    notification.FechaAplicacion = DateTime.Now;
                    notification.IdReleaseDetail = idReleaseDetail;
                    notification.IdMaxMinEvent = idMaxMinEvent;

                    result = new FacturaDetalleOrdenDetalleDAL { Map = this.mapper }.Insert(notification);
                }
                else
                {
                    // Only the first existing row is used. The quantity accumulates, so an
                    // existing 4 plus a new 6 stores 10. IdMaxMinEvent is overwritten, while
                    // IdReleaseDetail keeps its stored value.
                    notification = notificationList[0];
                    notification.Cantidad += quantityToRelationInUMP;
                    notification.FechaAplicacion = DateTime.Now;
                    notification.IdMaxMinEvent = idMaxMinEvent;

                    UpdateFacturaDetalleOrdenDetalleDAL(notification);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException stEx)
            {
                // Rolls back only if a session is still open, then rethrows the application's own
                // exception type unchanged.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stEx;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Other failures are wrapped with the connection, the user's login and the current
                // request URL. This path reads HttpContext.Current, so it assumes it runs inside a
                // web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }

        /// <summary>
        /// Selecciona la relacion entre la nota de credito y la orden de compra
        /// o la relacion entre la nota de debito y la orden de compra.
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        private IList<FacturaDetalleOrdenDetalle> SelectFacturaDetalleOrdenDetalleDAL(FacturaDetalleOrdenDetalleFinder finder)
        {
            try
            {
                // Opens no transaction here; it relies on whatever transaction the caller has open
                // on the shared mapper.
                return new FacturaDetalleOrdenDetalleDAL { Map = this.mapper }.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaVentaBLL; Method: SelectFacturaDetalleOrdenDetalleDAL; Class: FacturaDetalleOrdenDetalleDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// Actualiza la relacion entre la nota de credito y la orden de compra
        /// o la relacion entre la nota de debito y la orden de compra.
        /// </summary>
        /// <param name="facturaDetalleOrdenDetalle"></param>
        private void UpdateFacturaDetalleOrdenDetalleDAL(FacturaDetalleOrdenDetalle facturaDetalleOrdenDetalle)
        {
            try
            {
                // Like the select helper, this update opens no transaction of its own and runs
                // inside the caller's.
                new FacturaDetalleOrdenDetalleDAL { Map = this.mapper }.Update(facturaDetalleOrdenDetalle);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaVentaBLL; Method: UpdateFacturaDetalleOrdenDetalleDAL; Class: FacturaDetalleOrdenDetalleDAL; Method: Update; " + ex.Message);
            }
        }

        #region Taxes
        /// <summary>
        /// Metodo que comunica con la DAL para distribuir la logica de impuestos
        /// </summary>
        /// <param name="lstTaxs">Lista de impuestos a procesar</param>
        /// <param name="idModelDetail">identificador de la parte</param>
        public void InsertRelationTaxs(IList<Tax> lstTaxs, int idModelDetail, bool type)
        {
            //checar tipo de servicio que este o no aduanal. 
            if (type && !ValidateServiceDetailTaxs(idModelDetail)) return;
            // Reaching here means type is false, or the service detail's annex is not classified
            // PI or TI.
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = mapper;
            // One relation object and one finder are reused for every tax. Both are refilled on
            // each pass before they are used.
            RelFacturaDetalleTax relFacturaDetalleTax = new RelFacturaDetalleTax();
            RelFinder relFinder = new RelFinder();
            IList<RelFacturaDetalleTax> lstRelFacturaDetalleTax = null;
            // A null or empty tax list leaves the method without writing anything.
            if (lstTaxs != null && lstTaxs.Count > 0)
            {
                foreach (Tax tax in lstTaxs)
                {
                    // InsertUpdateTax may return a different id when a template tax was changed
                    // and copied. Writing it back into tax.IdTax makes the relation point at the
                    // stored copy.
                    tax.IdTax = InsertUpdateTax(tax, idModelDetail);
                    FillRelFacturaDetalleTaxFields(relFacturaDetalleTax, tax.IdTax, idModelDetail, type);
                    relFinder.MainId = idModelDetail;
                    relFinder.SecondaryId = tax.IdTax;
                    try
                    {
                        mapper.BeginTransaction();
                        // Looks for an existing relation between this detail and this tax, so the
                        // same pair is never inserted twice.
                        lstRelFacturaDetalleTax = relFacturaDetalleTaxDAL.Select(relFinder);
                        mapper.CommitTransaction();
                    }
                    catch (Exception eRelFacturaDetalleTax)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + eRelFacturaDetalleTax.Message);
                    }
                    // Each select and insert commits on its own, so relations written for earlier
                    // taxes stay saved if a later tax fails.
                    if (lstRelFacturaDetalleTax.Count == 0)
                    {
                        try
                        {
                            mapper.BeginTransaction();
                            relFacturaDetalleTaxDAL.Insert(relFacturaDetalleTax);
                            mapper.CommitTransaction();
                        }
                        catch (Exception eRelFacturaDetalleTax)
                        {
                            mapper.RollBackTransaction();
                            throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Insert;\n" + eRelFacturaDetalleTax.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Metodo para obtener los detalles del servicio segun el id
        /// </summary>
        /// <param name="IdDetalleServicio"></param>
        private bool ValidateServiceDetailTaxs(int IdDetalleServicio)
        {
            // The detail is loaded by id in a short transaction. Its annex id decides the result.
            FacturaDetalleServicioDAL detailDAL = new FacturaDetalleServicioDAL();
            detailDAL.Map = this.mapper;
            FacturaDetalleServicio details = new FacturaDetalleServicio();
            try
            {
                mapper.BeginTransaction();
                details = detailDAL.Select(IdDetalleServicio);
                mapper.CommitTransaction();
            }
            catch (Exception eFacturaDetalleCompraDAL)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + eFacturaDetalleCompraDAL.Message);
            }
            // Returns true, meaning taxes may be processed, only when the annex is not PI or TI.
            return InternationalAnnex(details.IdAnexo) ? false : true;
        }

        /// <summary>
        /// Selecciona si el anexo aduanal es de tipo PI o TI para procesar impuestos
        /// </summary>
        /// <param name="idAnexo">Id del anexo a verificar</param>
        /// <returns></returns>
        private bool InternationalAnnex(int idAnexo)
        {
            CatAnnexe annex = new CatAnnexe();
            annex = SelectAnnexe(idAnexo);
            // Exact, case-sensitive comparison against the two classification codes.
            return ((annex.Clasificacion == "PI") || (annex.Clasificacion == "TI")) ? true : false;
        }

        /// <summary>
        /// Obtener la informacion del anexo
        /// </summary>
        /// <param name="idAnnexe">Id del anexo a buscar.</param>
        private CatAnnexe SelectAnnexe(int idAnnexe)
        {
            CatAnnexeDAL annexDAL = new CatAnnexeDAL();
            annexDAL.Map = this.mapper;
            CatAnnexe annex = new CatAnnexe();
            try
            {
                mapper.BeginTransaction();
                // The annex is looked up localized to the BLL's Culture.
                annex = annexDAL.Select(idAnnexe, Culture);
                mapper.CommitTransaction();
            }
            catch (Exception eCatAnnexeDAL)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:CatAnnexeDAL; Method:Select;\n" + eCatAnnexeDAL.Message);
            }
            // A missing annex raises a validation exception instead of returning null to
            // InternationalAnnex.
            if (annex == null) throw new SupplyTrackValidationException("1BLL128");
            return annex;
        }

        /// <summary>
        /// Insertar o actualizar un impuesto
        /// </summary>
        /// <param name="tax">Impuesto a validar e insertar</param>
        /// <param name="idModelDetail"></param>
        /// <returns></returns>
        private int InsertUpdateTax(Tax tax, int idModelDetail)
        {
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;
            TaxFinder taxFinder = new TaxFinder();
            // compared stays 0 when no stored tax exists for the incoming id. In that case nothing
            // is written and the incoming IdTax is returned as is.
            Tax oldTax = new Tax();
            int result;
            int compared = 0;
            try
            {
                mapper.BeginTransaction();
                // The stored version is looked up by the id the caller sent.
                oldTax = taxDAL.Select(tax.IdTax);
                mapper.CommitTransaction();
            }
            catch (Exception eTaxDAL)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:TaxDAL; Method:Select;\n" + eTaxDAL.Message);
            }
            if (oldTax != null)
            {
                // ComparateTaxs also copies the effective dates and sets Active on the incoming
                // tax. For an update or insert, ValidateUpdatePartTax runs first and throws if the
                // detail already carries an identical tax.
                compared = ComparateTaxs(tax, oldTax);
                if (compared > 0) ValidateUpdatePartTax(tax, idModelDetail);
            }
            switch (compared)
            {
                case 0:
                    break;
                // The stored tax is not a template, so it is overwritten in place with the
                // incoming values.
                case 1:
                    try
                    {
                        mapper.BeginTransaction();
                        taxDAL.Update(tax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception eTaxDAL)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:TaxDAL; Method:Update;\n" + eTaxDAL.Message);
                    }
                    break;
                // The stored tax is a template whose values differ. A new non-template row is
                // inserted and its id replaces tax.IdTax, so the template row itself is never
                // modified.
                case 2:
                    tax.Template = false;
                    try
                    {
                        mapper.BeginTransaction();
                        tax.IdTax = taxDAL.Insert(tax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception eTaxDAL)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:TaxDAL; Method:Insert;\n" + eTaxDAL.Message);
                    }
                    break;
                default:
                    break;
            }

            // Holds the original id for the no-op and update cases, or the newly inserted id for
            // the copy case.
            result = tax.IdTax;
            return result;
        }

        /// <summary>
        /// Metodo para comparar los impuestos
        /// </summary>
        /// <param name="taxNew">Impuesto nuevo a comparar</param>
        /// <param name="taxSource">Impuesto original de comparacion</param>
        /// <returns>1 update, 2 insert, 0 no save</returns>
        private int ComparateTaxs(Tax taxNew, Tax taxSource)
        {
            int result = 0;
            // Any non-template stored tax is updated regardless of whether its values changed.
            // Only templates are compared field by field.
            if (!taxSource.Template)
                result = 1;
            else
            {

                // Rate, Name and TaxOverTax are the only fields compared. For a template with Rate
                // 0.16, an incoming Rate of 0.08 gives 2 and an equal rate (with the same name and
                // flag) gives 0.
                if (taxNew.Rate == taxSource.Rate && taxNew.Name == taxSource.Name && taxNew.TaxOverTax == taxSource.TaxOverTax) {
                    result = 0;
                } else {
                    result = 2;
                }
            }
            // These side effects on taxNew happen for every outcome, including 0: it is marked
            // active and takes the stored tax's effective dates.
            taxNew.Active = true;
            taxNew.FinalEffectiveDate = taxSource.FinalEffectiveDate;
            taxNew.InitialEffectiveDate = taxSource.InitialEffectiveDate;
            return result;
        }

        /// <summary>
        /// Metodo para verificar la actualizacion de impuestos en una parte de la factura
        /// </summary>
        /// <param name="taxSource">Impuesto original</param>
        /// <param name="idModelDetail">identificador de la parte</param>
        private void ValidateUpdatePartTax(Tax taxSource, int idModelDetail)
        {
            TaxDAL taxDAL = new TaxDAL();
            taxDAL.Map = mapper;
            TaxFinder taxFinder = new TaxFinder();
            IList<Tax> lstTax = null;
            // Loads every tax already linked to this invoice detail.
            taxFinder.IdFacturaDetalle = idModelDetail;
            try
            {
                mapper.BeginTransaction();
                lstTax = taxDAL.Select(taxFinder);
                mapper.CommitTransaction();
            }
            catch (Exception eTaxDAL)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:TaxDAL; Method:Select;\n" + eTaxDAL.Message);
            }
            if (lstTax.Count > 0)
            {
                foreach (var item in lstTax)
                {
                    // Any linked tax with the same Rate, Name and TaxOverTax aborts with a
                    // validation exception, so one detail cannot hold two identical taxes.
                    if (item.Rate == taxSource.Rate && item.Name == taxSource.Name && item.TaxOverTax == taxSource.TaxOverTax) throw new SupplyTrackValidationException("1BLL0040");

                }
            }
        }

        /// <summary>
        /// Llenado de campos de un objeto RelFacturaDetalleTax
        /// </summary>
        /// <param name="relFacturaDetalleTax"></param>
        /// <param name="IdTax"></param>
        /// <param name="idModelDetail"></param>
        private void FillRelFacturaDetalleTaxFields(RelFacturaDetalleTax relFacturaDetalleTax, int IdTax, int idModelDetail, bool Type)
        {
            // The same bool that decided whether the service annex check applies is stored as
            // TipoDetalle on the relation.
            relFacturaDetalleTax.IdTax = IdTax;
            relFacturaDetalleTax.IdDetalleFactura = idModelDetail;
            relFacturaDetalleTax.TipoDetalle = Type;
        }
        #endregion

        #region Serial Number
        /// <summary>
        /// Metodo que comunica con la DAL para distribuir la logica de SerialNumber
        /// </summary>
        /// <param name="lstSerialNumbers">Lista de numeros de serie a procesar</param>
        /// <param name="idDetail">identificador del detalle de la factura</param>
        public void InsertUpdateSerialNumber(IList<PartModelSerialNumber> lstSerialNumbers, int idDetail)
        {
           // The DAL and finder are shared by all items. The finder is refilled before each
           // lookup.
           PartModelSerialNumberDAL partModelSerialNumberDAL = new PartModelSerialNumberDAL();
           partModelSerialNumberDAL.Map = this.mapper;
           PartModelSerialNumberFinder partModelSerialNumbersFinder = new PartModelSerialNumberFinder();
           IList<PartModelSerialNumber> lstPartModelSerial = null;
           FacturaDetalle currentFacturaDetalle = new FacturaDetalle();

           if (lstSerialNumbers != null && lstSerialNumbers.Count > 0)
           {
               foreach (var item in lstSerialNumbers)
               {
                   // Each incoming item is changed in place: it takes the invoice detail id and
                   // the part id of that detail.
                   item.IdInvoiceDetail = idDetail;

                   // The same detail is read on every pass because idDetail does not change. The
                   // part id always comes from the stored invoice detail, not from the caller.
                   currentFacturaDetalle = SelectFacturaDetalle(idDetail);

                   item.IdPart = currentFacturaDetalle.IdParte;

                   // An id below 1 marks a new serial. It is inserted only if no serial with the
                   // same invoice detail, part and serial text exists; otherwise it is skipped
                   // without error.
                   if (item.IdSerialNumber < 1)
                   {
                       partModelSerialNumbersFinder.IdInvoiceDetail = item.IdInvoiceDetail;
                       partModelSerialNumbersFinder.IdPart = item.IdPart;
                       partModelSerialNumbersFinder.SerialNumber = item.SerialNumber;
                       try
                       {
                           mapper.BeginTransaction();
                           lstPartModelSerial = partModelSerialNumberDAL.Select(partModelSerialNumbersFinder);
                           mapper.CommitTransaction();
                       }
                       catch (Exception eRelFacturaDetalleTax)
                       {
                           mapper.RollBackTransaction();
                           throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:PartModelSerialNumberDAL; Method:Insert;\n" + eRelFacturaDetalleTax.Message);
                       }

                       if (lstPartModelSerial == null || lstPartModelSerial.Count < 1)
                       {
                           try
                           {
                               mapper.BeginTransaction();
                               partModelSerialNumberDAL.Insert(item);
                               mapper.CommitTransaction();
                           }
                           catch (Exception eRelFacturaDetalleTax)
                           {
                               mapper.RollBackTransaction();
                               throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:PartModelSerialNumberDAL; Method:Insert;\n" + eRelFacturaDetalleTax.Message);
                           }
                       }
                   }
                   else
                   {
                       // An item that already has an id is updated directly, without a duplicate
                       // check.
                       try
                       {
                           mapper.BeginTransaction();
                           partModelSerialNumberDAL.Update(item);
                           mapper.CommitTransaction();
                       }
                       catch (Exception eRelFacturaDetalleTax)
                       {
                           mapper.RollBackTransaction();
                           throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:PartModelSerialNumberDAL; Method:Update;\n" + eRelFacturaDetalleTax.Message);
                       }
                   }
               }
           }
        }

        /// <summary>
        /// Metod que comunica con la Dal para obtener una parte de factura.
        /// </summary>
        /// <param name="idDetalleFactura"></param>
        private FacturaDetalle SelectFacturaDetalle(int idDetalleFactura)
        {
            FacturaDetalleDAL facturaDetalleDAL = new FacturaDetalleDAL();
            facturaDetalleDAL.Map = this.mapper;

            try
            {
                // Reads without a transaction, using the shared mapper as it stands.
                return facturaDetalleDAL.Select(idDetalleFactura);
            }
            catch (Exception eFacturaDetalleDAL)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleDAL; Method:Select;\n" + eFacturaDetalleDAL.Message);
            }
        }
        #endregion

        /// <summary>
        /// Calcula y la posterior actulizacion de la factura de venta
        /// </summary>
        /// <param name="idInvoice">id de la factura de venta a calcular</param>
        public void CalculateInvoice(int idInvoice)
        {
            // Loads the invoice header outside any transaction. The rollback in the catch fires
            // only if a session happens to be open.
            FacturaVenta currentInvoice = new FacturaVenta();
            FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
            facturaVentaDAL.Map = this.mapper;

            try
            {
                currentInvoice = facturaVentaDAL.Select(idInvoice);
            }
            catch (Exception eFacturaVentaDAL)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaVentaDAL; Method:Select;\n" + eFacturaVentaDAL.Message);
            }

            // Attaches the model details and service details before the whole invoice object goes
            // to the recalculation overload.
            currentInvoice.Detalles = SelectModelDetails(idInvoice);
            currentInvoice.DetallesServicios = SelectServiceDetails(idInvoice);

            CalculateInvoice(currentInvoice);

        }
        /// <summary>
        /// Método que comunica con la DAL para eliminar el detalle de las pates por su ID
        /// </summary>
        /// <param name="idInvoice">id de la factura a actualizar</param>
        /// <param name="idDetail">id detalle de la parte a eliminar</param>
        public void PhysicalDeleteModelsDetails(int idInvoice, int idDetail)
        {
            FacturaVentaDAL facturaVentaDAL = new FacturaVentaDAL();
            facturaVentaDAL.Map = this.mapper;
            FacturaVenta currentInvoice = new FacturaVenta();
            FacturaDetalleVenta facturaDetalleVenta = new FacturaDetalleVenta();
            FacturaDetalleVentaBLL facturaDetalleVentaBLL = new FacturaDetalleVentaBLL(li);
            DetallePackingListDAL partPackingListDAL = new DetallePackingListDAL();
            DetallePackingListFinder partPackingListFinder = new DetallePackingListFinder();
            IList<DetallePackingList> lstPackingListDetails = null;

            // Looks for packing list lines that reference this invoice detail.
            partPackingListFinder.IdDetalleFactura = idDetail;

            lstPackingListDetails = partPackingListDAL.Select(partPackingListFinder);

            // A detail that appears on a packing list cannot be deleted. The check runs before
            // anything is removed.
            if (lstPackingListDetails != null && lstPackingListDetails.Count > 0)
            {
                throw new SupplyTrackValidationException("1BLL0047");
            }

            try
            {
                // Dependent records go first: document references, order relations, taxes and
                // serial numbers. The detail row is removed last.
                DocumentReferenceBLL documentReferenceBLL = new DocumentReferenceBLL(li);
                documentReferenceBLL.DeleteInvoiceDetailReference(idDetail);
                PhysicalDeleteRelationSaleOrdersDetail(idDetail);
                PhysicalDeleteModelsTaxs(idDetail);
                PhysicalDeleteModelSerialNumbers(idDetail);
                PhysicalDeleteModelDetail(idDetail);
                // After the deletions, the invoice and its remaining details are reloaded so the
                // recalculation sees the detail gone.
                currentInvoice = facturaVentaDAL.Select(idInvoice);
                currentInvoice.Detalles = facturaDetalleVentaBLL.Select(new FacturaDetalleFinder { IdFactura = idInvoice });
            }
            catch (Exception eFacturaCompraDAL)
            {
                // Each delete step commits separately when no session is open, so steps that
                // already succeeded are not undone by this rollback.
                if(mapper.IsSessionStarted)mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:Select;\n" + eFacturaCompraDAL.Message);
            }
            // Recalculation runs only after every deletion and the reload have succeeded.
            CalculateInvoice(currentInvoice);
        }
        /// <summary>
        /// Método que comunica con la DAL para eliminar el detalle de la parte
        /// </summary>
        /// <param name="idDetail">id detalle de la parte a eliminar</param>
        private void PhysicalDeleteModelDetail(int idDetail)
        {
            FacturaDetalleVentaDAL facturaDetalleVentaDAL = new FacturaDetalleVentaDAL();
            facturaDetalleVentaDAL.Map = this.mapper;
            try
            {
                // Opens a transaction only when none is active. Otherwise the delete joins the
                // caller's open transaction and leaves commit to it.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    facturaDetalleVentaDAL.PhysicalDelete(idDetail);
                    mapper.CommitTransaction();
                }
                else
                {
                    facturaDetalleVentaDAL.PhysicalDelete(idDetail);
                }
            }
            catch (Exception eFacturaDetalleVentaDAL)
            {
                // A failure rolls back whatever session is open, including one opened by a caller.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:PhysicalDelete;\n" + eFacturaDetalleVentaDAL.Message);
            }
        }

        #region TAX

        /// <summary>
        /// Método que comunica con la DAL para eliminar las relaciones de los impuestos y la parte
        /// </summary>
        /// <param name="idDetail">id del detalle de la parte</param>
        private void PhysicalDeleteModelsTaxs(int idDetail)
        {
            FacturaDetalleCompra facturaDetalleCompra = new FacturaDetalleCompra();
            FacturaDetalleCompraDAL facturaDetalleCompraDAL = new FacturaDetalleCompraDAL();
            facturaDetalleCompraDAL.Map = this.mapper;
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = this.mapper;
            IList<RelFacturaDetalleTax> listRelFacturaDetalleTax = null;
            TaxDAL taxDAL = new TaxDAL();
            // Type 0 selects the relations of this detail kind.
            listRelFacturaDetalleTax = FindModelsTaxs(idDetail, 0);

            if (listRelFacturaDetalleTax != null && listRelFacturaDetalleTax.Count > 0)
            {
                // For each relation, the link row is deleted first and then the tax row it points
                // to.
                foreach (RelFacturaDetalleTax relFacturaDetalleTax in listRelFacturaDetalleTax)
                {
                    try
                    {
                        // The relation delete joins an open transaction when there is one and
                        // opens its own otherwise.
                        if (!mapper.IsSessionStarted)
                        {
                            mapper.BeginTransaction();
                            relFacturaDetalleTaxDAL.PhysicalDelete(relFacturaDetalleTax);
                            mapper.CommitTransaction();
                        }
                        else
                        {
                            relFacturaDetalleTaxDAL.PhysicalDelete(relFacturaDetalleTax);
                        }
                    }
                    catch (Exception eRelFacturaDetalleTaxDAL)
                    {
                        if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:PhysicalDelete;\n" + eRelFacturaDetalleTaxDAL.Message);
                    }
                    try
                    {
                        // Unlike the relation delete above, the tax delete always begins a
                        // transaction of its own.
                        mapper.BeginTransaction();
                        taxDAL.PhysicalDelete(relFacturaDetalleTax.IdTax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception eTaxDAL)
                    {
                        if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:TaxDAL; Method:PhysicalDelete;\n" + eTaxDAL.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Método que comunica con la DAL para eliminar las relaciones de los impuestos y la parte
        /// </summary>
        /// <param name="idDetail">id del detalle de la parte</param>
        private void PhysicalDeleteModelTaxs(int idDetail)
        {
            FacturaDetalleVenta facturaDetalleVenta = new FacturaDetalleVenta();
            FacturaDetalleVentaDAL facturaDetalleCompraDAL = new FacturaDetalleVentaDAL();
            facturaDetalleCompraDAL.Map = this.mapper;
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            relFacturaDetalleTaxDAL.Map = this.mapper;
            IList<RelFacturaDetalleTax> listRelFacturaDetalleTax = null;
            TaxDAL taxDAL = new TaxDAL();
            // Same relation lookup with type 0. Here both the relation delete and the tax delete
            // always open their own transactions.
            listRelFacturaDetalleTax = FindModelsTaxs(idDetail, 0);
            if (listRelFacturaDetalleTax != null && listRelFacturaDetalleTax.Count > 0)
            {
                foreach (RelFacturaDetalleTax relFacturaDetalleTax in listRelFacturaDetalleTax)
                {
                    try
                    {
                        mapper.BeginTransaction();
                        relFacturaDetalleTaxDAL.PhysicalDelete(relFacturaDetalleTax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception eRelFacturaDetalleTaxDAL)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:PhysicalDelete;\n" + eRelFacturaDetalleTaxDAL.Message);
                    }
                    try
                    {
                        mapper.BeginTransaction();
                        taxDAL.PhysicalDelete(relFacturaDetalleTax.IdTax);
                        mapper.CommitTransaction();
                    }
                    catch (Exception eTaxDAL)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:TaxDAL; Method:PhysicalDelete;\n" + eTaxDAL.Message);
                    }
                }
            }
        }


        #region SERIAL NUMBER
        /// <summary>
        /// Método que comunica con la DAL para eliminar los seriales
        /// </summary>
        /// <param name="idDetail">id del detalle de la parte</param>
        private void PhysicalDeleteModelSerialNumbers(int idDetail)
        {
            IList<PartModelSerialNumber> lstSerials = null;

            // Collects every serial number recorded against this invoice detail.
            lstSerials = FindSerialsNumber(idDetail);

            if (lstSerials != null && lstSerials.Count > 0)
            {
                foreach (var item in lstSerials)
                {
                    // Each serial is deleted by its own id, one call per row.
                    PhysicalDeleteRelationSerialNumberPrivate(item.IdSerialNumber);
                }
            }
        }
        /// <summary>
        /// Método que comunica con la DAL para obtener los seriales por su Id detalle de la parte
        /// </summary>
        /// <param name="idDetail">id del detalle de la parte</param>
        /// <returns></returns>
        private IList<PartModelSerialNumber> FindSerialsNumber(int idDetail)
        {
            PartModelSerialNumberFinder partModelSerialNumberFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumberDAL partModelSerialNumberDAL = new PartModelSerialNumberDAL();
            partModelSerialNumberDAL.Map = this.mapper;
            IList<PartModelSerialNumber> lstPartModelSerialNumbers = null;
            // Filters by invoice detail only, so serials for every part on the detail are
            // returned.
            partModelSerialNumberFinder.IdInvoiceDetail = idDetail;
            try
            {
                // Joins an open session when present and otherwise wraps the select in its own
                // transaction.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    lstPartModelSerialNumbers = partModelSerialNumberDAL.Select(partModelSerialNumberFinder);
                    mapper.CommitTransaction();
                }
                else
                {
                    lstPartModelSerialNumbers = partModelSerialNumberDAL.Select(partModelSerialNumberFinder);
                }
            }
            catch (Exception ePartModelSerialNumberDAL)
            {
                // Rolls back and rethrows with a location prefix on any select failure.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:PartModelSerialNumberDAL; Method:Select;\n" + ePartModelSerialNumberDAL.Message);
            }
            return lstPartModelSerialNumbers;
        }

        /// <summary>
        /// Método que comunica con la DAL para eliminar un numero de serie
        /// </summary>
        /// <param name="idSerialNumber">id del numero de serie</param>
        private void PhysicalDeleteRelationSerialNumberPrivate(int idSerialNumber)
        {
            PartModelSerialNumberDAL partModelSerialNumberDAL = new PartModelSerialNumberDAL();
            partModelSerialNumberDAL.Map = this.mapper;
            try
            {
                // The same join-or-open transaction pattern as the other deletion helpers.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    partModelSerialNumberDAL.PhysicalDelete(idSerialNumber);
                    mapper.CommitTransaction();
                }
                else
                {
                    partModelSerialNumberDAL.PhysicalDelete(idSerialNumber);
                }
            }
            catch (Exception ePartModelSerialNumberDAL)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:PartModelSerialNumberDAL; Method:PhysicalDelete;\n" + ePartModelSerialNumberDAL.Message);
            }
        }


        #endregion


        /// <summary>
        /// Método que comunica con la DAL para obtener las relaciones de la parte con el impuesto
        /// </summary>
        /// <param name="idDetail">id del servicio de la parte</param>
        /// <param name="type">tipo de detalle: Nota de credito o nota de venta</param>
        /// <returns></returns>
        private IList<RelFacturaDetalleTax> FindModelsTaxs(int idDetail, int type)
        {
            RelFacturaDetalleTaxDAL relFacturaDetalleTaxDAL = new RelFacturaDetalleTaxDAL();
            RelFinder relFinder = new RelFinder();
            IList<RelFacturaDetalleTax> lstRelFacturaDetalleTaxs = null;

            // MainId carries the detail id and Type separates detail kinds, so relations of a
            // different kind with the same id are not returned.
            relFinder.MainId = idDetail;
            relFinder.Type = type;
            try
            {
                // Uses an open session when one exists and otherwise opens and commits its own
                // around the select.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    lstRelFacturaDetalleTaxs = relFacturaDetalleTaxDAL.Select(relFinder);
                    mapper.CommitTransaction();
                }
                else
                {
                    lstRelFacturaDetalleTaxs = relFacturaDetalleTaxDAL.Select(relFinder);
                }
            }
            catch (Exception eRelFacturaDetalleTax)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:RelFacturaDetalleTaxDAL; Method:Select;\n" + eRelFacturaDetalleTax.Message);
            }
            // Returns the DAL result as is. The callers shown check it for null and for empty
            // before looping.
            return lstRelFacturaDetalleTaxs;
        }

        #endregion
    }
}
