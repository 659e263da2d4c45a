/*
 * Business logic for Factura records: private helpers pass one entity or id to a matching DAL and
 * rethrow any failure as a plain Exception tagged with tier, class and method. Public readers
 * forward a finder or id to a new FacturaDAL and return its result. GetDefaultRoute tests every
 * invoice line's part model against every available PartsInfo to choose a route.
 * GetPedimentoInvoice walks a pedimento's detail rows and appends a purchase or sales invoice node
 * per row to the given XmlV2Class Prepedimento tree. Most helpers hand their DAL this class's
 * mapper; the custom readers mostly do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
//using GenericDAO.DAL; (declared by no file)
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public partial class FacturaBLL : GenericBLL<Factura, FacturaDAL, int, FacturaFinder>
    {

        #region UPDATE

        /// <summary>
        /// Builds an InsuranceDAL, gives it this class's mapper and calls Update; a failure from
        /// Update reaches the caller as a System.Exception carrying only the tagged text plus the
        /// original message, not the original exception type.
        /// </summary>
        private void UpdateInsuranceDAL(Insurance insurance)
		{
			// Construction and the Map assignment sit outside the try, so only a failure inside
			// Update gets the tagged wrapping here.
			InsuranceDAL dal = new InsuranceDAL();
			dal.Map = this.mapper;
			try
			{
				dal.Update(insurance);
			}
			catch (Exception ex)
			{
				throw new Exception("Erro-Tier:DAL; Location: FacturaBLL; Class:InsuranceDAL; Method: Update; Error: " + ex.Message);
			}
		}

        /// <summary>
        /// Same pattern for a Factura, but construction, Map assignment and Update are all inside
        /// the try, so a failure at any of the three comes back with the FacturaDAL/Update tag.
        /// </summary>
        private void UpdateInvoice(Factura obj)
        {
            try
            {
                FacturaDAL dal = new FacturaDAL();
                dal.Map = this.mapper;
                dal.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:FacturaDAL; Method:Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Updates a Release through a ReleaseDAL that shares this class's mapper; errors are
        /// rethrown with the ReleaseDAL/Update tag.
        /// </summary>
        private void UpdateRelease(Release obj)
        {
            try
            {
                ReleaseDAL dal = new ReleaseDAL();
                dal.Map = this.mapper;
                dal.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:ReleaseDAL; Method:Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Updates one OrdenDetalle row; the tag names OrdenDetalleDAL so the failing table can be
        /// read from the message alone.
        /// </summary>
        private void UpdateOrderDetail(OrdenDetalle obj)
        {
            try
            {
                OrdenDetalleDAL dal = new OrdenDetalleDAL();
                dal.Map = this.mapper;
                dal.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:OrdenDetalleDAL; Method:Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Updates one ReleaseDetail; same try/wrap shape as the other update helpers.
        /// </summary>
        private void UpdateReleaseDetail(ReleaseDetail obj)
        {
            try
            {
                ReleaseDetailDAL dal = new ReleaseDetailDAL();
                dal.Map = this.mapper;
                dal.Update(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:ReleaseDetailDAL; Method:Update; " + ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other helpers in this class, Map is never assigned here, so this DAL does not
        /// receive this class's mapper.
        /// </summary>
        private void UpdateRelMaxMinConfigLocation(RelMaxMinConfigLocation location)
        {
            RelMaxMinConfigLocationDAL dal = new RelMaxMinConfigLocationDAL();
            try
            {
                dal.Update(location);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: FacturaBLL; Class: RelMaxMinConfigLocationDAL; Method: Update; Error: " + ex.Message);
            }
        }

        #endregion

        #region PHYSICAL DELETE

            /// <summary>
            /// Passes the link object to FacturaDetalleOrdenDetalleDAL.PhysicalDelete with the
            /// shared mapper; failures carry the PhysicalDelete tag.
            /// </summary>
            private void PhysicalDeleteInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalle obj)
            {
                try
                {
                    FacturaDetalleOrdenDetalleDAL dal = new FacturaDetalleOrdenDetalleDAL();
                    dal.Map = this.mapper;
                    dal.PhysicalDelete(obj);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:FacturaDetalleOrdenDetalleDAL; Method:PhysicalDelete; " + ex.Message);
                }
            }

            /// <summary>
            /// Calls LogicalDelete even though it sits in the PHYSICAL DELETE region, and its error
            /// tag says LogicalDelete, so messages from this helper can be told apart from the
            /// physical deletes.
            /// </summary>
            private void LogicalDeleteInvoiceServiceDetailDocument(RelFacturaDetalleServicioDocumento obj)
            {
                try
                {
                    RelFacturaDetalleServicioDocumentoDAL dal = new RelFacturaDetalleServicioDocumentoDAL();
                    dal.Map = this.mapper;
                    dal.LogicalDelete(obj);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:RelFacturaDetalleServicioDocumentoDAL; Method:LogicalDelete; " + ex.Message);
                }
            }

            /// <summary>
            /// Calls PhysicalDelete on a ReleaseDetail object through a fresh ReleaseDetailDAL
            /// sharing the mapper.
            /// </summary>
            private void PhysicalDeleteReleaseDetail(ReleaseDetail obj)
            {
                try
                {
                    ReleaseDetailDAL dal = new ReleaseDetailDAL();
                    dal.Map = this.mapper;
                    dal.PhysicalDelete(obj);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:ReleaseDetailDAL; Method:PhysicalDelete; " + ex.Message);
                }
            }


            /// <summary>
            /// Calls PhysicalDelete on one ReleaseHistoricalStatus entry, wrapping failures with
            /// its own tag.
            /// </summary>
            private void PhysicalDeleteReleaseHistoricalStatus(ReleaseHistoricalStatus obj)
            {
                try
                {
                    ReleaseHistoricalStatusDAL dal = new ReleaseHistoricalStatusDAL();
                    dal.Map = this.mapper;
                    dal.PhysicalDelete(obj);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:ReleaseHistoricalStatusDAL; Method:PhysicalDelete; " + ex.Message);
                }
            }

            /// <summary>
            /// Takes only the Release id, not an entity, and passes it straight to the int overload
            /// of ReleaseDAL.PhysicalDelete.
            /// </summary>
            private void PhysicalDeleteRelease(int id)
            {
                try
                {
                    ReleaseDAL dal = new ReleaseDAL();
                    dal.Map = this.mapper;
                    dal.PhysicalDelete(id);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error - Tier:DAL; Location:FacturaBLL; Class:ReleaseDAL; Method:PhysicalDelete; " + ex.Message);
                }
            }


        #endregion

        #region CUSTOM METHODS

        /// <summary>
        /// Forwards the number to a new FacturaDAL; there is no Map assignment and no try, so DAL
        /// exceptions reach the caller unchanged.
        /// </summary>
        public SupplyTrack.Objects.Factura SelectfacturaByNumber(string number)
        {
            FacturaDAL invoice = new FacturaDAL();
            return invoice.SelectfacturaByNumber(number);
            
        }

        /// <summary>
        /// Same forwarding as the by-number lookup, keyed on the invoice id.
        /// </summary>
        public SupplyTrack.Objects.Factura SelectfacturaById(int idInvoice)
        {
            FacturaDAL invoice = new FacturaDAL();
            return invoice.SelectfacturaById(idInvoice);

        }

        /// <summary>
        /// Delegates the unique-key lookup to FacturaDAL using whatever fields the caller set on
        /// the finder.
        /// </summary>
        public SupplyTrack.Objects.Factura SelectFacturaByUniqueKey(SupplyTrack.Objects.FacturaFinder finder)
        {
            FacturaDAL dal = new FacturaDAL();
            return dal.SelectFacturaByUniqueKey(finder);
        }

        /// <summary>
        /// Returns a list rather than a single Factura, so more than one match for the finder's
        /// number and supplier is handed back as is.
        /// </summary>
        public IList<SupplyTrack.Objects.Factura> SelectFacturaByNumberAndSupplierId(SupplyTrack.Objects.FacturaFinder finder)
        {
            FacturaDAL dal = new FacturaDAL();
            return dal.SelectFacturaByNumberAndSupplierId(finder);
        }

        /// <summary>
        /// Returns the FacturaDetalle rows the DAL query produces for this invoice id; the BLL adds
        /// no filtering or calculation of its own.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoicePriceDifference(int idInvoice)
        {
            FacturaDAL dal = new FacturaDAL();
            return dal.SelectInvoicePriceDifference(idInvoice);
        }

        /// <summary>
        /// Service-line counterpart of the price-difference query, also passed through without
        /// change.
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceServicePriceDifference(int idInvoice)
        {
            FacturaDAL dal = new FacturaDAL();
            return dal.SelectInvoiceServicePriceDifference(idInvoice);
        }

        /// <summary>
        /// Returns the DAL's answer directly; on failure a new Exception with only the original
        /// message is thrown, so the caller sees System.Exception whatever the original type was.
        /// </summary>
        public bool AreSupplierAndCustomerInSameCountry(SupplyTrack.Objects.FacturaFinder finder)
        {
            try
            {
                FacturaDAL dal = new FacturaDAL();

                return dal.AreSupplierAndCustomerInSameCountry(finder);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the neighbouring readers this one sets Map; the empty list created first is
        /// replaced by the DAL result, so callers get exactly what the DAL returns.
        /// </summary>
        public IList<Factura> SelectInvoiceXNumber(SupplyTrack.Objects.FacturaFinder finder)
        {
            FacturaDAL dal = new FacturaDAL();
            IList<Factura> list = new List<Factura>();
            dal.Map = this.mapper;
            list = dal.SelectInvoiceXNumber(finder);
            return list;
        }

        /// <summary>
        /// The catch rethrows the same exception object, so the caller sees the DAL's own exception
        /// type.
        /// </summary>
        public IList<Factura> SelectByFinder(SupplyTrack.Objects.FacturaFinder finder)
        {
            try
            {
                FacturaDAL dal = new FacturaDAL();
                return dal.SelectByFinder(finder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the DAL's boolean for the finder; failures are rethrown as the same exception
        /// object.
        /// </summary>
        public bool ExistsInvoiveGenerated(SupplyTrack.Objects.FacturaFinder finder)
        {
            try
            {
                FacturaDAL dal = new FacturaDAL();
                return dal.ExistsInvoiveGenerated(finder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hands the whole Factura to the DAL's payment-date update with no mapper and no wrapping.
        /// </summary>
        public void UpdatePaymentDate(SupplyTrack.Objects.Factura Invoice)
        {
            FacturaDAL dal = new FacturaDAL();
            dal.UpdatePaymentDate(Invoice);
        }


        public SupplyTrack.Objects.RutaLogistica GetDefaultRoute(Factura invoice)
        {
            // Validamos los parts info del modelo de las partes en la factura para ver de que compañia es
            FacturaDetalleBLL billDetailBLL = new FacturaDetalleBLL(li);
            // Lines are selected only by this invoice's IdFactura.
            FacturaDetalleFinder billDetailFinder = new FacturaDetalleFinder() { IdFactura = invoice.IdFactura };
            IList<SupplyTrack.Objects.FacturaDetalle> invoiceDetails = billDetailBLL.Select(billDetailFinder);


            PartsInfoBLL partsInfoBll = new PartsInfoBLL(li);
            // Available PartsInfo entries are filtered by the IdCompany read from li.
            IList<PartsInfo> partsInfos = partsInfoBll.GetAvailablePartsInfo(li.IdCompany);

            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(li);
            ParteBLL parteBLL = new ParteBLL(li);

            RutaLogisticaBLL rutaLogisticaBLL = new RutaLogisticaBLL(li);
            // Fallback result, so callers always receive a non-null RutaLogistica even when no
            // route applies.
            RutaLogistica RutaLogistica = new RutaLogistica();

            bool matchAll = true;
            // Outer loop over PartsInfo, inner over lines; parteModeloBLL.Select runs once per
            // pair, so the same part model is fetched again for every PartsInfo (N infos by M
            // lines lookups).
            foreach (var item in partsInfos)
            {

                foreach (var invoiceDetail in invoiceDetails)
                {
                    ParteModelo parteModelo = parteModeloBLL.Select(invoiceDetail.IdParte);
                    // A single failed IsMatch on any pair ends the inner loop and, through
                    // matchAll, the outer loop as well.
                    if (!item.IsMatch(parteModelo))
                    {
                        matchAll = false;
                        break;
                    }
                }

                if (!matchAll)
                {
                    break;
                }
            }

            // The Count check is needed because an empty PartsInfo list leaves matchAll true and
            // partsInfos[0] would throw.
            if (matchAll && partsInfos.Count>0)
            {
                // Only the first PartsInfo's route is considered; when its IdDefaultRoute is null
                // the empty route is returned.
                if (partsInfos[0].IdDefaultRoute.HasValue)
                {
                    RutaLogistica = rutaLogisticaBLL.Select(partsInfos[0].IdDefaultRoute.Value);
                }
            }

            return RutaLogistica;
        }

        /// <summary>
        /// Returns the EntityId for the specified invoice if is multilocation entity.
        /// Otherwise, returns -1.
        /// </summary>
        public int GetMultiLocationEntityIdCompany(int IdPrepedimento, int idInvoice)
        {
            int IdCompany = -1;
            PedimentoBLL pedimentoBLL = new PedimentoBLL(this.li);
            int IdUserCompany = this.li.IdCompany;
            // The multilocation check uses the prepedimento id together with the IdCompany read
            // from li; only when it returns true is the purchase invoice loaded.
            bool IsMultiLocation = pedimentoBLL.ValidateMultilocationEntities(IdPrepedimento, IdUserCompany);
            if (IsMultiLocation)
            {
                FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(this.li);
                SupplyTrack.Objects.FacturaCompra purchaseInvoice = purchaseInvoiceBLL.Select(idInvoice);
                // The returned id is the IdCompania of the FacturaCompra whose id is idInvoice,
                // which can differ from the company id read from li.
                IdCompany = purchaseInvoice.IdCompania;
            }
            return IdCompany;
        }

        #endregion

        /// <summary>
        /// Returns the nullable dates the DAL produces for the finder. This method opens no session
        /// itself; the rollback in each catch covers a session already started on the shared
        /// mapper. Wrapping into SupplyTrackUnhandledException reads HttpContext.Current.Request,
        /// so that path needs a live ASP.NET request, since HttpContext.Current is null outside
        /// one.
        /// </summary>
        public IList<DateTime?> GetYearsOfBilling(SupplyTrack.Objects.FacturaFinder finder)
        {

            try
            {
                FacturaDAL dal = new FacturaDAL();
                return dal.SelectYearsOfBilling(finder);
            }
            catch (SupplyTrackException stex)
            {
                // Rollback runs before the rethrow, so the caller receives the exception after the
                // mapper's transaction has been rolled back; SupplyTrackException passes through
                // without extra wrapping.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw stex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, the login from li and the
                // current request URL.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }

        /// <summary>
        /// Mutates and returns the pedimento it was given. When the pedimento has detail rows, one
        /// InvoicesType container is appended and every row adds one invoice node: PurchaseInvoice
        /// when OperationType2's text is "1", SalesInvoice otherwise. Each node is filled from the
        /// Factura loaded by the row's IdFactura, plus its company, currency, user, locations,
        /// carrier and line items. With no detail rows, the pedimento is returned unchanged.
        /// </summary>
        public XmlV2Class.Prepedimento.Pedimento GetPedimentoInvoice(int idPedimento, XmlV2Class.Prepedimento.Pedimento pedimento)
        {
            DetallePedimentoBLL DP = new DetallePedimentoBLL(li);
            IList<SupplyTrack.Objects.DetallePedimento> _Listia = new List<SupplyTrack.Objects.DetallePedimento>();

            // The empty list created above is replaced by the DAL result.
            _Listia = DP.SelectIdFacturasPedimento(idPedimento);

            if (_Listia.Count > 0)
            {
                // A single container holds every invoice node for this pedimento.
                XmlV2Class.Prepedimento.InvoicesType invs = pedimento.Invoices.Append();

                // Compared as text: a value whose string form is "1" takes the purchase branch,
                // and "2" or any other value takes the sales branch.
                string PedimentoType = pedimento.OperationType2.Value.ToString();

                if (PedimentoType == "1")
                {
                    foreach (SupplyTrack.Objects.DetallePedimento data in _Listia)
                    {
                        SupplyTrack.Objects.DetallePedimento DetailP = data;
                        // The node is appended before the Factura is loaded, so if
                        // SelectPedimentoFactura returns null an empty PurchaseInvoice node stays
                        // in the tree.
                        XmlV2Class.Prepedimento.PurchaseInvoice pi = invs.PurchaseInvoice2.Append();

                        // A new FacturaDAL and Factura are created for every detail row; the
                        // placeholder Factura is overwritten by the lookup.
                        SupplyTrack.DAL.FacturaDAL FDAL = new SupplyTrack.DAL.FacturaDAL();
                        SupplyTrack.Objects.Factura _invoices = new SupplyTrack.Objects.Factura();

                        _invoices = FDAL.SelectPedimentoFactura(DetailP.IdFactura);
                        if (_invoices != null)
                        {
                            pi.InvoiceNumber.Value = _invoices.NumeroFactura;
                            // FechaFactura must have a value, since .Value on an empty nullable
                            // throws InvalidOperationException; the "s" format yields the sortable
                            // yyyy-MM-ddTHH:mm:ss text that Altova DateTime.Parse reads.
                            pi.InvoiceDate.Value = Altova.Types.DateTime.Parse((_invoices.FechaFactura.Value).ToString("s"));
                            pi.Temporary.Value = _invoices.Temporary;
                            // Tipo is converted through this class's InvoiceType method before
                            // being stored.
                            pi.InvoiceType3.Value = this.InvoiceType(_invoices.Tipo);
                            pi.Subtotal.Value = _invoices.Subtotal;
                            pi.Total.Value = _invoices.Total;
                            #region InvoiceStatus
                            // Maps the status letter to text, e.g. "F" becomes "CLOSED"; any other
                            // letter leaves InvoiceStatus2 unset.
                            switch (_invoices.IndicadorEstado)
                            {
                                case "O":
                                    pi.InvoiceStatus2.Value = "ACTIVE";
                                    break;
                                case "F":
                                    pi.InvoiceStatus2.Value = "CLOSED";
                                    break;
                                case "C":
                                    pi.InvoiceStatus2.Value = "CANCELED";
                                    break;
                            }
                            #endregion
                            pi.ControlNumber.Value = _invoices.NoTransitControl;
                            pi.Serie.Value = _invoices.Serie;
                            pi.eDocument.Value = _invoices.EDocument;
                            pi.ApprovalNumber.Value = _invoices.ApprovalNumber;
                            pi.ApprovalYear.Value = _invoices.ApprovalYear;
                            #region AuthorizedStatus
                            // Status is matched against char literals; a value outside '1' to '3'
                            // leaves AuthorizedStatus unset.
                            switch (_invoices.Status)
                            {
                                case '1':
                                    pi.AuthorizedStatus.Value = "AUTHORIZED";
                                    break;
                                case '2':
                                    pi.AuthorizedStatus.Value = "REJECTED";
                                    break;
                                case '3':
                                    pi.AuthorizedStatus.Value = "PENDING";
                                    break;
                            }
                            #endregion
                            // Optional dates are written only when present, so absent dates
                            // produce no value on these nodes.
                            if (_invoices.FechaAutorizacion.HasValue) pi.AuthorizedDate.Value = Altova.Types.DateTime.Parse((_invoices.FechaAutorizacion.Value).ToString("s"));
                            pi.CurrencyConversion.Value = _invoices.FactorMoneda;
                            pi.ExchangeRate.Value = _invoices.TipoCambio;
                            if (_invoices.FechaEstimadaPago.HasValue) pi.EstimatePaymentDate.Value = Altova.Types.DateTime.Parse((_invoices.FechaEstimadaPago.Value).ToString("s"));
                            if (_invoices.DatePayment.HasValue) pi.PaymentDate.Value = Altova.Types.DateTime.Parse((_invoices.DatePayment.Value).ToString("s"));
                            pi.Taxes.Value = _invoices.Impuestos;
                            pi.Retentions.Value = _invoices.Retenciones;
                            // One EntidadBLL per invoice, reused below for the carrier node.
                            EntidadBLL entidad = new EntidadBLL(li);
                            XmlV2Class.Prepedimento.Entity comp = pi.Company.Append();
                            // The Company node is appended first and then filled by
                            // EntidadPedimento from IdCompania.
                            entidad.EntidadPedimento(_invoices.IdCompania, comp);
                            pi.Incoterm2.Append().Value = _invoices.DIncoterm;
                            #region Currency
                            SupplyTrack.Objects.CatCurrency currency = new SupplyTrack.Objects.CatCurrency();
                            SupplyTrack.Objects.CatalogFinder catFinder = new SupplyTrack.Objects.CatalogFinder();
                            SupplyTrack.DAL.CatCurrencyDAL CatDAL = new SupplyTrack.DAL.CatCurrencyDAL();

                            catFinder.IdCatalog = _invoices.IdMoneda;
                            catFinder.Culture = li.Culture;
                            // Currency is looked up by the invoice's IdMoneda in the culture read
                            // from li; a null result means no Currency node is appended.
                            currency = CatDAL.SelectCurrencyFull(catFinder);

                            if (currency != null)
                            {
                                XmlV2Class.Prepedimento.Currency cur = pi.Currency2.Append();
                                cur.Name.Value = currency.Name;
                                cur.ISOCode.Value = currency.CodigoISO3;
                                cur.Active.Value = currency.Active;
                                XmlV2Class.Prepedimento.Description desc = cur.Description2.Append();
                                desc.DisplayDescription.Value = currency.Description;
                                desc.Culture.Value = li.Culture;
                                // The custom code is written only when the lookup returns a
                                // non-empty string.
                                string customCode = new CustomCodeBLL(li).selectCustomCodeMX(new CustomCode() { IdCatalogo = _invoices.IdMoneda });
                                if (!String.IsNullOrEmpty(customCode))
                                {
                                    cur.CustomCode.Value = customCode;
                                }
                            }
                            #endregion

                            #region Buyer
                            SupplyTrack.Objects.UserFinder finder4 = new SupplyTrack.Objects.UserFinder();
                            SupplyTrack.Objects.User _user = new SupplyTrack.Objects.User();
                            SupplyTrack.DAL.UserDAL _uDAL = new SupplyTrack.DAL.UserDAL();

                            finder4.Login = _invoices.Login;
                            // The buyer is found by the invoice's Login; the whole name goes to
                            // FirstName and LastName is set to an empty string.
                            _user = _uDAL.SelectUserByLogin(finder4);
                            if (_user != null)
                            {
                                XmlV2Class.Prepedimento.User user = pi.Buyer.Append();
                                user.FirstName.Value = _user.Name;
                                user.LastName.Value = String.Empty;
                                user.eMail.Value = _user.Email;
                            }
                            #endregion

                            #region Locations
                            UbicacionBLL UbibLL = new UbicacionBLL(li);
                            XmlV2Class.Prepedimento.CompanyLocation destinationlocation = pi.DestinationLocation.Append();
                            // The three location nodes are filled by the same call with the keys
                            // "default", "cliente" and "proveedor"; the sales branch uses
                            // "companiaVenta" for the supplier location instead.
                            UbibLL.CompanyLocationPedimento(_invoices, destinationlocation, "default");

                            XmlV2Class.Prepedimento.CompanyLocation bill = pi.CustomerLocation.Append();
                            UbibLL.CompanyLocationPedimento(_invoices, bill, "cliente");

                            XmlV2Class.Prepedimento.CompanyLocation origin = pi.SupplierLocation.Append();
                            UbibLL.CompanyLocationPedimento(_invoices, origin, "proveedor");
                            #endregion

                            // A carrier node is appended only for a positive IdTransportista, so 0
                            // or a negative id produces none.
                            if (_invoices.IdTransportista > 0)
                            {
                                XmlV2Class.Prepedimento.Entity carrier = pi.Carrier.Append();
                                entidad.EntidadPedimento(_invoices.IdTransportista, carrier);
                            }

                            SupplyTrack.Objects.FacturaDetalleFinder detailfinder = new SupplyTrack.Objects.FacturaDetalleFinder();
                            SupplyTrack.DAL.FacturaDetalleDAL detaildal = new SupplyTrack.DAL.FacturaDetalleDAL();
                            IList<SupplyTrack.Objects.FacturaDetalle> _items = new List<SupplyTrack.Objects.FacturaDetalle>();

                            detailfinder.IdFactura = DetailP.IdFactura;
                            // Lines are loaded by the detail row's IdFactura, and MaterialItems is
                            // appended only when at least one line exists, then filled by the
                            // purchase-side detail builder.
                            _items = detaildal.Select(detailfinder);
                            if (_items.Count > 0)
                            {
                                XmlV2Class.Prepedimento.MaterialItemsType material = pi.MaterialItems.Append();
                                FacturaDetalleBLL detailBLL = new FacturaDetalleBLL(li);
                                detailBLL.PurchaseInvoiceDetailPedimento(_items, material);
                            }
                        }
                    }
                }
                else
                {
                    // Mirrors the purchase branch except for the SalesInvoice2 node, the user
                    // placed under Seler, "companiaVenta" for the supplier location, and
                    // MaterialItemsType3 filled by SaleInvoiceDetailPedimento.
                    foreach (SupplyTrack.Objects.DetallePedimento data in _Listia)
                    {
                        SupplyTrack.Objects.DetallePedimento DetailP = data;
                        // As in the purchase branch, the SalesInvoice node exists even when the
                        // Factura lookup returns null.
                        XmlV2Class.Prepedimento.SalesInvoice si = invs.SalesInvoice2.Append();

                        SupplyTrack.DAL.FacturaDAL FDAL = new SupplyTrack.DAL.FacturaDAL();
                        SupplyTrack.Objects.Factura _invoices = new SupplyTrack.Objects.Factura();

                        _invoices = FDAL.SelectPedimentoFactura(DetailP.IdFactura);
                        if (_invoices != null)
                        {
                            si.InvoiceNumber.Value = _invoices.NumeroFactura;
                            // Same precondition as on the purchase side: FechaFactura must have a
                            // value.
                            si.InvoiceDate.Value = Altova.Types.DateTime.Parse((_invoices.FechaFactura.Value).ToString("s"));
                            si.Temporary.Value = _invoices.Temporary;
                            si.InvoiceType3.Value = this.InvoiceType(_invoices.Tipo);
                            si.Subtotal.Value = _invoices.Subtotal;
                            si.Total.Value = _invoices.Total;
                            #region InvoiceStatus
                            // The same letter-to-text mapping as the purchase branch; unknown
                            // letters leave the status unset.
                            switch (_invoices.IndicadorEstado)
                            {
                                case "O":
                                    si.InvoiceStatus2.Value = "ACTIVE";
                                    break;
                                case "F":
                                    si.InvoiceStatus2.Value = "CLOSED";
                                    break;
                                case "C":
                                    si.InvoiceStatus2.Value = "CANCELED";
                                    break;
                            }
                            #endregion
                            si.ControlNumber.Value = _invoices.NoTransitControl;
                            si.Serie.Value = _invoices.Serie;
                            si.eDocument.Value = _invoices.EDocument;
                            si.ApprovalNumber.Value = _invoices.ApprovalNumber;
                            si.ApprovalYear.Value = _invoices.ApprovalYear;
                            #region AuthorizedStatus
                            // Unknown Status chars leave AuthorizedStatus empty here as well.
                            switch (_invoices.Status)
                            {
                                case '1':
                                    si.AuthorizedStatus.Value = "AUTHORIZED";
                                    break;
                                case '2':
                                    si.AuthorizedStatus.Value = "REJECTED";
                                    break;
                                case '3':
                                    si.AuthorizedStatus.Value = "PENDING";
                                    break;
                            }
                            #endregion
                            if (_invoices.FechaAutorizacion.HasValue) si.AuthorizedDate.Value = Altova.Types.DateTime.Parse((_invoices.FechaAutorizacion.Value).ToString("s"));
                            si.CurrencyConversion.Value = _invoices.FactorMoneda;
                            si.ExchangeRate.Value = _invoices.TipoCambio;
                            if (_invoices.FechaEstimadaPago.HasValue) si.EstimatePaymentDate.Value = Altova.Types.DateTime.Parse((_invoices.FechaEstimadaPago.Value).ToString("s"));
                            if (_invoices.DatePayment.HasValue) si.PaymentDate.Value = Altova.Types.DateTime.Parse((_invoices.DatePayment.Value).ToString("s"));
                            si.Taxes.Value = _invoices.Impuestos;
                            si.Retentions.Value = _invoices.Retenciones;
                            EntidadBLL entidad = new EntidadBLL(li);
                            XmlV2Class.Prepedimento.Entity comp = si.Company.Append();
                            entidad.EntidadPedimento(_invoices.IdCompania, comp);
                            si.Incoterm2.Append().Value = _invoices.DIncoterm;
                            #region Currency
                            SupplyTrack.Objects.CatCurrency currency = new SupplyTrack.Objects.CatCurrency();
                            SupplyTrack.Objects.CatalogFinder catFinder = new SupplyTrack.Objects.CatalogFinder();
                            SupplyTrack.DAL.CatCurrencyDAL CatDAL = new SupplyTrack.DAL.CatCurrencyDAL();

                            catFinder.IdCatalog = _invoices.IdMoneda;
                            catFinder.Culture = li.Culture;
                            currency = CatDAL.SelectCurrencyFull(catFinder);

                            if (currency != null)
                            {
                                XmlV2Class.Prepedimento.Currency cur = si.Currency2.Append();
                                cur.Name.Value = currency.Name;
                                cur.ISOCode.Value = currency.CodigoISO3;
                                cur.Active.Value = currency.Active;
                                XmlV2Class.Prepedimento.Description desc = cur.Description2.Append();
                                desc.DisplayDescription.Value = currency.Description;
                                desc.Culture.Value = li.Culture;

                                // The custom code is looked up by the same IdMoneda and written
                                // only when non-empty.
                                string customCode = new CustomCodeBLL(li).selectCustomCodeMX(new CustomCode() { IdCatalogo = _invoices.IdMoneda });
                                if (!String.IsNullOrEmpty(customCode))
                                {
                                    cur.CustomCode.Value = customCode;
                                }
                            }
                            #endregion

                            #region Seller
                            SupplyTrack.Objects.UserFinder finder5 = new SupplyTrack.Objects.UserFinder();
                            SupplyTrack.Objects.User _user = new SupplyTrack.Objects.User();
                            SupplyTrack.DAL.UserDAL _uDAL = new SupplyTrack.DAL.UserDAL();

                            finder5.Login = _invoices.Login;
                            // The seller is resolved from the invoice's Login, the same field the
                            // purchase branch uses for the buyer.
                            _user = _uDAL.SelectUserByLogin(finder5);
                            if (_user != null)
                            {
                                XmlV2Class.Prepedimento.User user = si.Seler.Append();
                                user.FirstName.Value = _user.Name;
                                user.LastName.Value = String.Empty;
                                user.eMail.Value = _user.Email;
                            }
                            #endregion

                            #region Locations
                            UbicacionBLL UbibLL = new UbicacionBLL(li);
                            XmlV2Class.Prepedimento.CompanyLocation destinationlocation = si.DestinationLocation.Append();
                            UbibLL.CompanyLocationPedimento(_invoices, destinationlocation, "default");

                            XmlV2Class.Prepedimento.CompanyLocation customerlocation = si.CustomerLocation.Append();
                            UbibLL.CompanyLocationPedimento(_invoices, customerlocation, "cliente");
                            // SupplierLocation is filled with the "companiaVenta" key, unlike the
                            // purchase branch's "proveedor".
                            XmlV2Class.Prepedimento.CompanyLocation destination = si.SupplierLocation.Append();
                            UbibLL.CompanyLocationPedimento(_invoices, destination, "companiaVenta");
                            #endregion
                            
                            // Carrier appended only for a positive IdTransportista, reusing the
                            // EntidadBLL created above.
                            if (_invoices.IdTransportista > 0)
                            {
                                XmlV2Class.Prepedimento.Entity carrier = si.Carrier.Append();
                                entidad.EntidadPedimento(_invoices.IdTransportista, carrier);
                            }

                            SupplyTrack.Objects.FacturaDetalleFinder detailfinder = new SupplyTrack.Objects.FacturaDetalleFinder();
                            SupplyTrack.DAL.FacturaDetalleDAL detaildal = new SupplyTrack.DAL.FacturaDetalleDAL();
                            IList<SupplyTrack.Objects.FacturaDetalle> _items = new List<SupplyTrack.Objects.FacturaDetalle>();

                            detailfinder.IdFactura = DetailP.IdFactura;
                            _items = detaildal.Select(detailfinder);
                            if (_items.Count > 0)
                            {
                                // Sales line items use the MaterialItemsType3 node and are filled
                                // by SaleInvoiceDetailPedimento.
                                XmlV2Class.Prepedimento.MaterialItemsType3 materialitems = si.MaterialItems.Append();
                                FacturaDetalleBLL detailBLL = new FacturaDetalleBLL(li);
                                detailBLL.SaleInvoiceDetailPedimento(_items, materialitems);
                            }
                        }
                    }
                }
            }   

            // Returns the same instance that was passed in, now carrying any appended invoice
            // nodes.
            return pedimento;
        }
    }
}
