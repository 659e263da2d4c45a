/*
 * Builds and stores shipping notice detail lines for the signed-in user's company.
 * GetShippingNoticeDetailsNotShipped turns open sales order lines into candidate detail rows,
 * subtracting quantity already placed on notices through the private DAL helper.
 * AssignFIFOQuantity then spreads one shipped total across those rows in list order. InsertDetail
 * takes string-valued rows, converts them, checks them against the sales order, settings and
 * supplier part records, then inserts each detail and writes its history rows with the new id. The
 * login info li given to the constructor scopes company, settings and user checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.DataAccess;

namespace SupplyTrack.BLL
{
    public class ShippingNoticeDetailBLL : GenericBLL<Objects.ShippingNoticeDetail, SupplyTrack.DAL.ShippingNoticeDetailDAL, int, Objects.ShippingNoticeDetail>
    {
        public ShippingNoticeDetailBLL(SupplyTrack.Objects.LoginInfo info) :
            base(info)
        {

        }

        /// <summary>
        /// Candidate lines are built only for sales order lines of the model that still have
        /// quantity left after what notices already hold; the program manager filter is blanked
        /// when company settings do not require it.
        /// </summary>
        public IList<Objects.ShippingNoticeDetail> GetShippingNoticeDetailsNotShipped(int p_IdModel, int IdCustomer, string IdProgamManager)
        {
            OrdenDetalleBLL iOrdenDetalleBLL = new OrdenDetalleBLL(this.li);
            SettingsBLL iSettingsBLL = new SettingsBLL(li);
            SupplyTrack.Objects.Settings iSettings = iSettingsBLL.SelectCompany(li.IdCompany);
            // When no settings row exists, the caller's program manager value is kept as given.
            if (iSettings != null)
                if (!iSettings.ValidateProgramManagerModel)
                    IdProgamManager = "";
            IList<OrdenDetalle> lstSODetail = iOrdenDetalleBLL.GetDetalleSONotShippingDetailbyModel(p_IdModel, IdCustomer, IdProgamManager);
            List<ShippingNoticeDetail> lstShippingNDetail = new List<ShippingNoticeDetail>();
            try
            {
                ShippingNoticeDetail iShippingDetail;
                foreach (OrdenDetalle iSO in lstSODetail)
                {
                    // Example: QuantityRest 10 with 4 already on notices leaves 6, which becomes
                    // QuantityRequest; a result of 0 or less drops the line. The subtraction
                    // changes the OrdenDetalle object itself.
                    iSO.QuantityRest -= this.GetAlreadyQtyInShippingNotice(iSO.IdPartesXOrdenCompra);
                    if (iSO.QuantityRest > 0)
                    {
                        iShippingDetail = new ShippingNoticeDetail();
                        iShippingDetail.IdModel = iSO.IdParte;
                        iShippingDetail.IdSalesOrderDetail = iSO.IdPartesXOrdenCompra;
                        iShippingDetail.SalesOrderNumber = iSO.NumeroOrden;
                        iShippingDetail.DeliveryTime = iSO.FechaEntrega;
                        iShippingDetail.LineNumber = iSO.Item;
                        iShippingDetail.IdUnitOfMeasure = iSO.IdUMP;
                        iShippingDetail.QuantityRequest = iSO.QuantityRest;
                        iShippingDetail.OrderDate = iSO.OrderDate;

                        iShippingDetail.CustomerPO = string.Empty;
                        OrdenVentaBLL iOrdenVentaBLL = new OrdenVentaBLL(this.li);

                        // For an order already marked shipped, the whole CantidadUMP counts as
                        // shipped and the line is marked valid; otherwise QuantityShipped keeps
                        // its default.
                        if (iOrdenVentaBLL.isShipped(iSO.IdOrden))
                        {
                            iShippingDetail.QuantityShipped = iSO.CantidadUMP;
                            iShippingDetail.Valid = true;
                        }
                        lstShippingNDetail.Add(iShippingDetail);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure comes back as a validation exception carrying the original message
                // and the original's inner exception, not the original exception itself.
                throw new Exceptions.SupplyTrackValidationException(ex.Message, ex.InnerException);
            }
            return lstShippingNDetail;
        }

        /// <summary>
        /// Fills QuantityShipped in list order until p_Quantity runs out. The returned rows are the
        /// same objects passed in, so the input list changes too, and every row gets
        /// p_IdShippingNotice even after the quantity is used up.
        /// </summary>
        public IList<Objects.ShippingNoticeDetail> AssignFIFOQuantity(IList<Objects.ShippingNoticeDetail> iLstShippingDetail, decimal p_Quantity, int p_IdShippingNotice)
        {
            decimal? pending = p_Quantity;
            List<ShippingNoticeDetail> lstShipping = new List<ShippingNoticeDetail>();
            ShippingNoticeDetail iShippingDetail;
            
            decimal? RestQty;
            foreach (ShippingNoticeDetail iShippingNotice in iLstShippingDetail)
            {
                iShippingDetail = new ShippingNoticeDetail();
                iShippingDetail = iShippingNotice;
                if (pending > 0)
                {
                    // The remainder is the requested quantity, less what is already shipped when
                    // that is positive.
                    RestQty = iShippingNotice.QuantityRequest;
                    if (iShippingNotice.QuantityShipped > 0)
                        RestQty = iShippingNotice.QuantityRequest - iShippingNotice.QuantityShipped;
                    // Example: 10 over rows requesting 4, 5 (2 already shipped) and 8 gives 4
                    // (pending 6), then 3 (pending 3, replacing the earlier 2), then 3 for the
                    // last row, leaving pending 0.
                    if (RestQty > pending)
                    {
                        iShippingDetail.QuantityShipped = pending;
                        pending = 0;
                    }
                    else
                    {
                        if (RestQty > 0)
                        {
                            iShippingDetail.QuantityShipped = RestQty;
                        }
                        pending = pending - RestQty;
                    }
                }
                iShippingDetail.IdShippingNotice = p_IdShippingNotice;
                lstShipping.Add(iShippingDetail);
            }
            return lstShipping;
        }

        /// <summary>
        /// Converts each string row into a detail for an existing notice and inserts it with its
        /// history. Rows whose notice id finds no notice are skipped without error. Returns an
        /// empty string once the loop ends.
        /// </summary>
        public string InsertDetail(List<Objects.Detail> lstDetail)
        {
            ShippingNoticeHistoryBLL iShippingNoticeHistoryBLL = new ShippingNoticeHistoryBLL(li);
            Objects.ShippingNoticeDetail iShippingNoticeDetail = new Objects.ShippingNoticeDetail();

            decimal _QuantityShipped, _QuantityOfBundles, _QuantityBoxesPerSKID,
                   _QuantityPiecesPerBox, _WeightPerBox, _TotalWeight,
                   _SKIDHeight, _SKIDLength, _SKIDWidth;

            ShippingNoticeDetailBLL iShippingDetailBLL = new ShippingNoticeDetailBLL(li);
            int theId, _IdSalesOrderDetail;
            DateTime DeliveryTimeValue;

            SupplyTrack.Objects.ShippingNotice iShippingNotice = new Objects.ShippingNotice();
            ShippingNoticeBLL iShippingNoticeBLL = new ShippingNoticeBLL(li);
            foreach (Objects.Detail iDetail in lstDetail)
            {
                iShippingNotice.IdCompany = li.IdCompany;
                // Int32.Parse sits outside the try, so a bad notice id throws a FormatException
                // without being logged.
                iShippingNotice.IdShippingNotice = Int32.Parse(iDetail.IdShippingNotice);
                IList<Objects.ShippingNotice> ilstNotices = iShippingNoticeBLL.Select(iShippingNotice);
                try
                {                    
                    if (ilstNotices.Count > 0)
                    {
                        iShippingNotice = ilstNotices.First();
                        iShippingNoticeDetail.IdShippingNotice = iShippingNotice.IdShippingNotice;
                        // Empty strings become null so optional columns are stored as null.
                        iShippingNoticeDetail.Project = iDetail.Project != string.Empty ? iDetail.Project : null;
                        iShippingNoticeDetail.CustomerPO = iDetail.CustomerPO == string.Empty ? null : iDetail.CustomerPO;
                        iShippingNoticeDetail.CustomerInvoice = iDetail.CustomerInvoice == string.Empty ? null : iDetail.CustomerInvoice;
                        // An unparseable sales order detail id becomes -1, which is also the id
                        // used for the lookup below.
                        iShippingNoticeDetail.IdSalesOrderDetail = Int32.TryParse(iDetail.IdSalesOrderDetail, out _IdSalesOrderDetail) ? _IdSalesOrderDetail : -1;
                        iShippingNoticeDetail.CarriersShippingInstructions = iDetail.CarriersShippingInstructions != string.Empty ? iDetail.CarriersShippingInstructions : null;
                        iShippingNoticeDetail.TrackingNumber = iDetail.TrackingNumber != string.Empty ? iDetail.TrackingNumber : null;
                        iShippingNoticeDetail.Comments = iDetail.Comments != string.Empty ? iDetail.Comments : null;
                        // Each optional number that fails to parse, an empty string included, is
                        // stored as null.
                        if (decimal.TryParse(iDetail.QuantityShipped, out _QuantityShipped))
                            iShippingNoticeDetail.QuantityShipped = _QuantityShipped;
                        else iShippingNoticeDetail.QuantityShipped = null;
                        if (decimal.TryParse(iDetail.QuantityOfBundles, out _QuantityOfBundles))
                            iShippingNoticeDetail.QuantityOfBundles = _QuantityOfBundles;
                        else iShippingNoticeDetail.QuantityOfBundles = null;
                        // SKID is true only for the exact uppercase text TRUE; any other casing
                        // gives false.
                        iShippingNoticeDetail.SKID = (iDetail.SKID == "TRUE" ? true : false);
                        iShippingNoticeDetail.SKIDNumber = iDetail.SKIDNumber == string.Empty ? null : iDetail.SKIDNumber;

                        iShippingNoticeDetail.IdPackingListDetail = null;

                        if (decimal.TryParse(iDetail.QuantityBoxesPerSKID, out _QuantityBoxesPerSKID))
                            iShippingNoticeDetail.QuantityBoxesPerSKID = _QuantityBoxesPerSKID;
                        else iShippingNoticeDetail.QuantityBoxesPerSKID = null;
                        if (decimal.TryParse(iDetail.QuantityPiecesPerBox, out _QuantityPiecesPerBox))
                            iShippingNoticeDetail.QuantityPiecesPerBox = _QuantityPiecesPerBox;
                        else iShippingNoticeDetail.QuantityPiecesPerBox = null;
                        if (decimal.TryParse(iDetail.WeightPerBox, out _WeightPerBox))
                            iShippingNoticeDetail.WeightPerBox = _WeightPerBox;
                        else iShippingNoticeDetail.WeightPerBox = null;
                        if (decimal.TryParse(iDetail.TotalWeight, out _TotalWeight))
                            iShippingNoticeDetail.TotalWeight = _TotalWeight;
                        else iShippingNoticeDetail.TotalWeight = null;
                        if (decimal.TryParse(iDetail.SKIDHeight, out _SKIDHeight))
                            iShippingNoticeDetail.SKIDHeight = _SKIDHeight;
                        else iShippingNoticeDetail.SKIDHeight = null;
                        if (decimal.TryParse(iDetail.SKIDLength, out _SKIDLength))
                            iShippingNoticeDetail.SKIDLength = _SKIDLength;
                        else iShippingNoticeDetail.SKIDLength = null;
                        if (decimal.TryParse(iDetail.SKIDWidth, out _SKIDWidth))
                            iShippingNoticeDetail.SKIDWidth = _SKIDWidth;
                        else iShippingNoticeDetail.SKIDWidth = null;

                        // QuantityRequest is required: a bad value throws here, and the general
                        // catch logs and rewraps it.
                        iShippingNoticeDetail.QuantityRequest = decimal.Parse(iDetail.QuantityRequest);
                        // An unparseable date keeps whatever DeliveryTime the shared detail object
                        // already holds, which may come from an earlier row.
                        iShippingNoticeDetail.DeliveryTime = DateTime.TryParse(iDetail.DeliveryTime, out DeliveryTimeValue) ? DeliveryTimeValue : iShippingNoticeDetail.DeliveryTime;
                        iShippingNoticeDetail.LastModification = DateTime.Now;
                        Objects.OrdenDetalle iOrdenDetalle = new Objects.OrdenDetalle();
                        OrdenDetalleBLL iOrdenDetalleBLL = new OrdenDetalleBLL(li);
                        iOrdenDetalle = iOrdenDetalleBLL.Select(int.TryParse(iDetail.IdSalesOrderDetail, out _IdSalesOrderDetail) ? _IdSalesOrderDetail : -1);
                        // Without a matching sales order line the unit of measure falls back to 1.
                        iShippingNoticeDetail.IdUnitOfMeasure = iOrdenDetalle != null ? iOrdenDetalle.IdUMC : 1;
                        // Only when the setting is on and the order counts as shipped does the
                        // line become valid, with the full CantidadUMP as shipped; this check uses
                        // LoginInfo.CurrentLoginInfo rather than li.
                        if (iOrdenDetalle != null)
                            if (new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameBool("TransmitSalesOrderToShippingNotice").BoolResult)
                                if(new OrdenVentaBLL(LoginInfo.CurrentLoginInfo).isShipped(iOrdenDetalle.IdOrden))
                                {
                                    iShippingNoticeDetail.Valid = true;
                                    iShippingNoticeDetail.QuantityShipped = iOrdenDetalle.CantidadUMP;
                                }
                        if (iOrdenDetalle != null)
                        {
                            Objects.OrdenVenta iOrdenVenta = new OrdenVentaBLL(li).Select(iOrdenDetalle.IdOrden);

                            // A missing order gives supplier -1 for the part and supplier lookup.
                            int SupplierId = iOrdenVenta != null ? iOrdenVenta.IdProveedor : -1;
                            PartsXSupplier _PartsXSupplier = new PartsXSupplier();
                            PartsXSupplierBLL _PartsXSupplierBLL = new PartsXSupplierBLL(li);

                            _PartsXSupplier = _PartsXSupplierBLL.SelectValidPartXSupplier(new PartsXSupplierFinder()
                            {
                                IdParte = iOrdenDetalle.IdParte,
                                IdProveedor = SupplierId
                            });

                            SupplyTrack.BLL.SettingsBLL _SettingsBLL = new BLL.SettingsBLL(li);
                            Objects.Settings iSettings = _SettingsBLL.SelectCompany(li.IdCompany);
                            // With program manager validation on, a user who is not the program
                            // manager on the part's supplier record is refused before anything is
                            // inserted; when no part record is found, the check is skipped.
                            if (iSettings != null)
                                if (iSettings.ValidateProgramManagerModel)
                                    if(_PartsXSupplier != null && _PartsXSupplier.idProgramManager != this.li.Login)
                                        throw new SupplyTrack.Exceptions.SupplyTrackValidationException(SupplyTrack.Resources.Errors.NotProgramManagerForModel);
                        }
                        // History rows are derived before the insert and get the new detail id
                        // afterwards, so they must come from the same object that is inserted.
                        IList<Objects.ShippingNoticeHistory> ilstShippingNoticeHistory = iShippingNoticeHistoryBLL.BuildFrom(iShippingNoticeDetail);

                        theId = iShippingDetailBLL.Insert(iShippingNoticeDetail);

                        SupplyTrack.BLL.UserBLL _User = new SupplyTrack.BLL.UserBLL(li);
                        SupplyTrack.Objects.UserFinder iUser = new Objects.UserFinder() { Login = li.Login };
                        IList<SupplyTrack.Objects.User> _Users = _User.SelectUsersGroupsByLogin(iUser);

                        foreach (Objects.ShippingNoticeHistory iSNH in ilstShippingNoticeHistory)
                        {
                            iSNH.IdShippingNoticeDetail = theId;
                            iShippingNoticeHistoryBLL.Insert(iSNH);
                        }
                    }
                }
                catch (Exceptions.SupplyTrackValidationException ex)
                {
                    // Validation errors go back to the caller as they are, without logging.
                    throw ex;
                }
                catch (Exception ex)
                {                    
                    // Other errors are logged first, then rethrown as a plain Exception with a
                    // prefixed message and the original's inner exception.
                    ErrorLog.Insert(ex, "Error inserting Shipping Notice Detail.");
                    throw new Exception("EROOR!: Pag_AddShippingNotice.InsertShippingNoticeDetail\n" + ex.Message, ex.InnerException);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the quantity of this sales order line already placed on shipping notices, as the
        /// DAL computes it.
        /// </summary>
        private decimal GetAlreadyQtyInShippingNotice(int p_IdSalesOrderDetail)
        {
            SupplyTrack.DAL.ShippingNoticeDetailDAL iShippingNoticeDetailDAL = new SupplyTrack.DAL.ShippingNoticeDetailDAL();
            return iShippingNoticeDetailDAL.GetAlreadyQtyInShippingNotice(p_IdSalesOrderDetail);
        }

        /// <summary>
        /// Writes the detail through the DAL's UpdateShippingNotice call on a fresh DAL instance.
        /// </summary>
        public void UpdateShippingNoticeDetails(ShippingNoticeDetail obj)
        {            
            ShippingNoticeDetailDAL dao = new ShippingNoticeDetailDAL();
            dao.UpdateShippingNotice(obj);
        }

        /// <summary>
        /// Asks the DAL for details whose raw material is not yet consumed, passing the enum
        /// member's name RawMaterial as the material type.
        /// </summary>
        public IList<SupplyTrack.Objects.ShippingNoticeDetail> getDetailsWithRawMaterialNotConsumed()
        {
            IList<SupplyTrack.Objects.ShippingNoticeDetail> iLst = new List<SupplyTrack.Objects.ShippingNoticeDetail>();
            SupplyTrack.Objects.ShippingNoticeDetail itemM = new Objects.ShippingNoticeDetail();
            ShippingNoticeDetailDAL iShippingNoticeDetailDAL = new SupplyTrack.DAL.ShippingNoticeDetailDAL();

            iLst = iShippingNoticeDetailDAL.SelectDetailsMaterialNotConsumption(SupplyTrack.Enums.MaterialType.RawMaterial.ToString());
            return iLst;
        }
    }
}
