/*
 * Builds the max/min console view. The generic base query loads all matching rows and rejects more
 * than 100. Only the requested page of rows is then enriched with in-transit and yard quantities.
 * For each paged row, it looks up the row's location and sums shipment detail quantities into
 * TransitQty; for locations flagged YMS, it also sums received quantities from yard receptions
 * into YMSInv. Each lookup goes through a private helper that creates a DAL, sets its Map to this
 * object's mapper, and replaces DAL failures with a plain Exception whose text names the tier and
 * class and appends the inner message.
 */
namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using SupplyTrack.Exceptions;
    // using SupplyTrack.Objects.Resources; // namespace declared nowhere

    public class MaxMinConsoleBLL : GenericBLL<MaxMinConsole, MaxMinConsoleDAL, int, MaxMinConsoleFinder>
    {
        public MaxMinConsoleBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Returns the full list, not just the page: rows outside index to index+rows-1 come back
        /// without their transit and YMS figures. For example, 30 rows with index 10 and rows 10
        /// enrich items 10 through 19, while rows of zero or less enrich nothing.
        /// </summary>
        public override IList<MaxMinConsole> Select(MaxMinConsoleFinder param, int index, int rows)
        {
            try
            {
                IList<MaxMinConsole> lstResult = new List<MaxMinConsole>();
                lstResult = base.Select(param);

                // More than 100 matches is rejected as a validation error before any enrichment,
                // so callers must narrow the finder rather than page through larger sets.
                if (lstResult.Count > 100)
                    throw new SupplyTrackValidationException("TooManyRecords");

                // A negative index is clamped to the first row; an index past the end skips the
                // loop and returns the list unenriched.
                if (index < 0)
                    index = 0;

                for (int i = index; i < lstResult.Count && i < index + rows; i++)
                {
                    MaxMinConsole item = lstResult[i];
                    // The location may come back null; only the YMS step below depends on it and
                    // checks for that.
                    Ubicacion u = SelectLocationDAL(item.IdLocation);
                    item.LstNextShipments = this.SelectMaxMinConsoleShipmentDetail(new MaxMinConsoleShipmentDetailFinder() {
                        IdRelMaxMinConfigLocation = item.IdRelMaxMinConfigLocation,
                        IdCompany = this.idCompany
                    } );

                    // When no shipment details exist, a single empty detail is added so
                    // LstNextShipments is never empty, and TransitQty stays unchanged.
                    if (item.LstNextShipments.Count > 0)
                    {
                        // TransitQty is added to rather than assigned, so the total builds on
                        // whatever value the row already carried from the base query.
                        foreach (MaxMinConsoleShipmentDetail mmcsd in item.LstNextShipments)
                            item.TransitQty += mmcsd.BLShipmentQty;
                    }
                    else
                        item.LstNextShipments.Add(new MaxMinConsoleShipmentDetail());

                    // Yard receptions are counted only when the location was found and is flagged
                    // YMS; otherwise YMSInv keeps its loaded value.
                    if (u != null && u.YMS)
                    {
                        YMSReceptionFinder ymsReceptionFinder = new YMSReceptionFinder();
                        List<YMSReception> lstReceptions = null;
                        ymsReceptionFinder.Culture = this.culture;
                        ymsReceptionFinder.IdCompany = this.idCompany;
                        ymsReceptionFinder.IdLocation = u.IdUbicacion;
                        ymsReceptionFinder.IdPartModel = item.IdPartModel;
                        // IsPart picks which side IdSupplierCustomer filters on: true means
                        // supplier and false means customer, while null leaves both filters unset.
                        if (item.IsPart.HasValue)
                        {
                            if (item.IsPart.Value)
                                ymsReceptionFinder.IdSupplier = item.IdSupplierCustomer;
                            else
                                ymsReceptionFinder.IdCustomer = item.IdSupplierCustomer;
                        }
                        ymsReceptionFinder.WithoutWMS = true;

                        lstReceptions = (List<YMSReception>)SelectYMSReception(ymsReceptionFinder);
                        // Received quantities of every matching reception are summed into YMSInv;
                        // a null or empty result leaves it unchanged.
                        if (lstReceptions != null && lstReceptions.Count > 0)
                        {
                            foreach (YMSReception ymsReception in lstReceptions)
                            {
                                item.YMSInv += ymsReception.ReceivedQty;
                            }
                        }
                    }
                }

                return lstResult;
            }
            catch (SupplyTrackException ste)
            {
                // Domain exceptions, including the TooManyRecords validation error, are rethrown
                // after the rollback.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped with the connection, login and request URL;
                // reading the URL goes through HttpContext.Current, so this path expects to run
                // inside a web request.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        private Ubicacion SelectLocationDAL(int idLocation)
        {
            UbicacionDAL DAL = new UbicacionDAL();
            DAL.Map = mapper;
            return DAL.Select(idLocation);
        }

        /// <summary>
        /// Derives a shipment quantity for a yard reception in two passes. First it collects the
        /// ids of orders for the given part and supplier across every transport document of the
        /// reception; then it queries transport documents by that order list plus part and
        /// supplier. For example, orders 12, 15 and 20 give the list 12,15,20 once the trailing
        /// comma is removed. The first matching document's ShipmentQty is returned, or zero when
        /// none match.
        /// </summary>
        private decimal GetShipmentQtyYMS(int idPartModel, int idSupplierCustomer, int idYMS)
        {
            DocumentoTransporteFinder dtfYMS = new DocumentoTransporteFinder();
            dtfYMS.IdYMSReception = idYMS;
            IList<DocumentoTransporte> lstDTYMS = this.SelectDocumentoTransporte(dtfYMS);
            IList<Orden> OYMS = new List<Orden>();

            string idOrdenesYMS = String.Empty;

            OrdenFinder ofYMS = new OrdenFinder() { IdParte = idPartModel, IdProveedor = idSupplierCustomer };
            foreach (DocumentoTransporte dt in lstDTYMS)
            {
                // The same order finder is reused, so only the document id changes between
                // iterations while the part and supplier filters stay fixed.
                ofYMS.IdDocumentoTransporte = dt.IdDocumentoTransporte;
                OYMS = this.SelectOrder(ofYMS);
                foreach (Orden o in OYMS)
                {
                    idOrdenesYMS = idOrdenesYMS + o.IdOrden + ",";
                }
            }
            // Drops the trailing comma; with no orders the list stays empty and is passed on as
            // is.
            if (idOrdenesYMS.Length > 0)
                idOrdenesYMS = idOrdenesYMS.Remove(idOrdenesYMS.Length - 1, 1);

            DocumentoTransporteFinder dtfPTYMS = new DocumentoTransporteFinder();
            dtfPTYMS.LstOrders = idOrdenesYMS;

            dtfPTYMS.IdPartModel = idPartModel;
            dtfPTYMS.IdSupplierCustomer = idSupplierCustomer;

            IList<DocumentoTransporte> lstPackingListYMS = this.SelectDocumentoTransporte(dtfPTYMS);

            //Llenando el Shipmentqty
            if (lstPackingListYMS.Count > 0)
                return lstPackingListYMS[0].ShipmentQty;
            return 0.0M;
        }

        /// <summary>
        /// Same two-pass derivation as GetShipmentQtyYMS, except that the first pass finds
        /// transport documents by reception id through SelectDocumentTransport.
        /// </summary>
        private decimal GetShipmentQty(int idPartModel, int idSupplierCustomer, int idWMS)
        {
            IList<DocumentoTransporte> lstDTYMS = this.SelectDocumentTransport(idWMS);
            IList<Orden> OYMS = new List<Orden>();

            string idOrdenesYMS = String.Empty;

            OrdenFinder ofYMS = new OrdenFinder() { IdParte = idPartModel, IdProveedor = idSupplierCustomer };
            foreach (DocumentoTransporte dt in lstDTYMS)
            {
                ofYMS.IdDocumentoTransporte = dt.IdDocumentoTransporte;
                OYMS = this.SelectOrder(ofYMS);
                foreach (Orden o in OYMS)
                {
                    idOrdenesYMS = idOrdenesYMS + o.IdOrden + ",";
                }
            }
            if (idOrdenesYMS.Length > 0)
                idOrdenesYMS = idOrdenesYMS.Remove(idOrdenesYMS.Length - 1, 1);

            DocumentoTransporteFinder dtfPTYMS = new DocumentoTransporteFinder();
            dtfPTYMS.LstOrders = idOrdenesYMS;

            dtfPTYMS.IdPartModel = idPartModel;
            dtfPTYMS.IdSupplierCustomer = idSupplierCustomer;

            IList<DocumentoTransporte> lstPackingListYMS = this.SelectDocumentoTransporte(dtfPTYMS);

            //Llenando el Shipmentqty
            if (lstPackingListYMS.Count > 0)
                return lstPackingListYMS[0].ShipmentQty;
            return 0.0M;
        }

        /// <summary>
        /// Each helper from here down creates its own DAL bound to the shared mapper. Apart from
        /// the shipment-detail helper, failures are replaced by a plain Exception whose text names
        /// the tier and class and appends only the inner message.
        /// </summary>
        private IList<Orden> SelectOrder(OrdenFinder orderFinder)
        {
            IList<Orden> lstOrden = new List<Orden>();
            OrdenDAL oDAL = new OrdenDAL();
            oDAL.Map = mapper;
            try
            {
                lstOrden = oDAL.Select(orderFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:ReceptionBLL.cs; Class:OrdenDAL; Method:SelectOrder;\n" + ex.Message);
            }

            return lstOrden;
        }

        /// <summary>
        /// The finder holds only the reception id, so every transport document of that reception is
        /// returned.
        /// </summary>
        private IList<DocumentoTransporte> SelectDocumentTransport(int idReception)
        {
            IList<DocumentoTransporte> lstTD = new List<DocumentoTransporte>();
            DocumentoTransporteDAL tdDAL = new DocumentoTransporteDAL();

            DocumentoTransporteFinder tdFinder = new DocumentoTransporteFinder();
            tdFinder.IdReception = idReception;

            tdDAL.Map = mapper;
            try
            {
                lstTD = tdDAL.Select(tdFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConsoleBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + ex.Message);
            }

            return lstTD;
        }

        private IList<PackingList> SelectPackingList(PackingListFinder finder)
        {
            PackingListDAL dal = new PackingListDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConsoleBLL.cs; Class:PackingListDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<Factura> SelectFactura(FacturaFinder facturaFinder)
        {
            FacturaDAL fDAL = new FacturaDAL();
            fDAL.Map = mapper;
            try
            {
                return fDAL.Select(facturaFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConsoleBLL.cs; Class:FacturaDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other helpers, failures here are rethrown without wrapping, so callers see
        /// the DAL's own exception.
        /// </summary>
        private IList<MaxMinConsoleShipmentDetail> SelectMaxMinConsoleShipmentDetail(MaxMinConsoleShipmentDetailFinder maxMinConsoleShipmentDetailFinder)
        {
            MaxMinConsoleShipmentDetailDAL mmcsdDAL = new MaxMinConsoleShipmentDetailDAL();
            mmcsdDAL.Map = this.mapper;
            try
            {
                return mmcsdDAL.Select(maxMinConsoleShipmentDetailFinder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private IList<DocumentoTransporte> SelectDocumentoTransporte(DocumentoTransporteFinder docTransFinder)
        {
            DocumentoTransporteDAL dtDAL = new DocumentoTransporteDAL();
            dtDAL.Map = mapper;
            try
            {
                return dtDAL.Select(docTransFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConsoleBLL.cs; Class:YMSReceptionDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<YMSReception> SelectYMSReception(YMSReceptionFinder ymsReceptionFinder)
        {
            YMSReceptionDAL yDAL = new YMSReceptionDAL();
            yDAL.Map = mapper;
            try
            {
                return yDAL.Select(ymsReceptionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConsoleBLL.cs; Class:YMSReceptionDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<Reception> SelectReception(ReceptionFinder receptionFinder)
        {
            ReceptionDAL rDAL = new ReceptionDAL();
            rDAL.Map = mapper;
            try
            {
                return rDAL.Select(receptionFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:MaxMinConsoleBLL.cs; Class:ReceptionDAL; Method:Select;\n" + ex.Message);
            }
        }
    }
}
