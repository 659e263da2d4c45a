/*
 * Builds and cancels sales invoices for the cross-docking module. SalesInvoiceCancel reads a
 * stamped invoice XML, finds the matching stored invoice by folio and issuer, and changes its
 * status. CreateInvoice turns a shipping notice into an invoice header. It fills in missing
 * seller, currency, incoterm, payment terms and locations from the company settings, picks a
 * numbering pattern through getInvoiceNumberPattern, and then calls
 * CreateInvoiceDetailsFromShippingNotice to insert the lines, weights and totals. GetInvoices and
 * GetInvoiceDetail build one invoice proposal per customer of a cargo release, or load the stored
 * invoice, without saving anything.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL : GenericBLL<SupplyTrack.Objects.FacturaVenta, SupplyTrack.DAL.FacturaVentaDAL,int,SupplyTrack.Objects.FacturaFinder>
    {

        #region Billing
        /// <summary>
        /// Method to Cancel a sales invoice
        /// </summary>
        /// <param name="Comprobante">Element with full invoice information</param>
        /// <returns>Return the Message</returns>
        public string SalesInvoiceCancel(XElement Comprobante)
        {
            // Namespace prefix joined to local names such as "Addenda" and "Emisor" to form the
            // qualified element names; elements in any other namespace are not matched.
            string nodeName = "{http://www.sat.gob.mx/cfd/2}";
            FacturaBLL facBLL = new FacturaBLL(li);
            var SalesInvoice = new FacturaVentaBLL(li);
            Objects.FacturaFinder SalesInvoiceFinder = new Objects.FacturaFinder();
            IList<SupplyTrack.Objects.FacturaVenta> lstSalesInvoice = new List<Objects.FacturaVenta>();
            UbicacionBLL objUbiLogic = new UbicacionBLL(li);
            Objects.Ubicacion objLocation = new Objects.Ubicacion();
            string Message = string.Empty;
            // Work is done only when the Addenda element carries a Referencia attribute; otherwise
            // the method returns the empty message without touching any invoice.
            if (Comprobante.Element(nodeName + "Addenda").Attribute("Referencia") != null)
            {
                
                string Folio = Comprobante.Element(nodeName + "Addenda").Attribute("Referencia").Value;

                   if(!string.IsNullOrEmpty(Folio))
                   {
                       // The folio and, below, the issuer name are both passed through
                       // cleanCharByLeft with '0' before lookup, so the stored folio and location
                       // number must match that form for the search to hit.
                       Folio = Objects.WebServiceValidation.cleanCharByLeft(Comprobante.Element(nodeName + "Addenda").Attribute("Referencia").Value, '0');
                       string codEmisor = Objects.WebServiceValidation.cleanCharByLeft(Comprobante.Element(nodeName + "Emisor").Attribute("nombre").Value, '0');
                       // The issuer is resolved to a location by its number with type "C", and
                       // that location's owning entity becomes the company filter for the invoice
                       // search.
                       objLocation = objUbiLogic.SelectObjLocationByNumber(codEmisor, "C");
                       int IdIssuer = objLocation.IdEntidad;
                       SalesInvoiceFinder.Folio = Folio;
                       SalesInvoiceFinder.IdCompania =  IdIssuer;
                       // ExactNumber asks the finder for the exact folio rather than a partial
                       // match, so normally at most one invoice per company is expected.
                       SalesInvoiceFinder.ExactNumber = true;
                       lstSalesInvoice = SalesInvoice.Select(SalesInvoiceFinder); //Se obtiene la factura a cancelar;
                       // Exactly one match: the invoice is flagged "C" and Message stays empty, so
                       // an empty return means either success or that no reference was present.
                       if (lstSalesInvoice.Count == 1)
                       {
                           facBLL.ChangeStatusIndicator(lstSalesInvoice[0].IdFactura, "C", false);
                       }
                       // Several invoices share the folio for this issuer, so none is changed,
                       // because the target is ambiguous.
                       if (lstSalesInvoice.Count > 1)
                       {
                           Message = Resources.LogMessages.InvoiceNotCanceled;
                       }
                       // No invoice matches the folio and issuer pair.
                       if (lstSalesInvoice.Count == 0)
                       {
                           Message = Resources.LogMessages.InvoiceReferenceNotExist;
                       }
                   } 
            }

            return Message;
        }

        /// <summary>
        /// Method to create sales invoice from CDM module
        /// </summary>
        /// <param name="p_objShippingNotice">Class with the shipping notice id</param>
        /// <returns>The sales invoice id</returns>
        public int CreateInvoice(Objects.ShippingNotice p_objShippingNotice, string p_InvoiceNumber)
        {
            // Each helper BLL shares the same li context, which supplies the company id and the
            // login used below.
            var ShippingNoticeLogic = new ShippingNoticeBLL(li);
            var ShippingNoticeLogicDetail = new ShippingNoticeDetailBLL(li);
            var SalesInvoice = new FacturaVentaBLL(li);
            var InvoiceNumberPatternLogic = new InvoiceNumberPatternBLL(li);
            SupplyTrack.Objects.InvoiceNumberPattern SupplyTrackInvoiceNumberPattern;
            var EntityLogic = new EntidadBLL(li);
            var LocationLogic = new UbicacionBLL(li);
            var PartLogic = new ParteBLL(li);
            var ExchangeRateLogic = new TipoCambioBLL(li);
            var SaleOrderDetailLogic = new OrdenDetalleBLL(li);
            var SEttingsLogic = new SettingsBLL(li);
            var dafaultSettings = SEttingsLogic.SelectCompany(li.IdCompany);
            // Stays -1 unless the insert succeeds; 0 is returned separately when the company
            // location cannot be resolved.
            int SalesInvoiceID = -1;
            Objects.ShippingNoticeDetail ShippingNoticeDetailFilter = new Objects.ShippingNoticeDetail
                    {
                        IdShippingNotice = p_objShippingNotice.IdShippingNotice
                    };
            // The shipping notice lines feed both the numbering pattern lookup and, after the
            // header is inserted, the invoice details.
            IList<Objects.ShippingNoticeDetail> ShippingnoticeDetails = ShippingNoticeLogicDetail.Select(ShippingNoticeDetailFilter);
            Objects.Entidad ObjCompany = EntityLogic.Select(p_objShippingNotice.IdCompany);
            Objects.Ubicacion ObjLocationSales = new Objects.Ubicacion();
            var incoterm = ShippingNoticeLogic.GetIncoterm(p_objShippingNotice.IdShippingNotice);
            var currency = ShippingNoticeLogic.GetCurrency(p_objShippingNotice.IdShippingNotice);
            var seller = ShippingNoticeLogic.GetSeller(p_objShippingNotice.IdShippingNotice);
           
            // The pattern key is built from the material types of the shipped parts, so the
            // numbering series depends on what is being shipped.
            SupplyTrackInvoiceNumberPattern = InvoiceNumberPatternLogic.SelectInvoiceNumberPatternByUniqueKey(getInvoiceNumberPattern(ShippingnoticeDetails));

            // Despite its name, this variable holds the customer entity id; it ends up in
            // IdProveedor, IdCliente and idPayer, and -1 means no customer has been found yet.
            int InvoiceNumberPattern = -1;
            if (dafaultSettings!= null)
            {
                // A company-wide default customer location overrides the shipping notice customer,
                // and its owning entity becomes the customer.
                if (dafaultSettings.IdCustomerLocationDefault > 0)
                {
                    ObjLocationSales = LocationLogic.Select(dafaultSettings.IdCustomerLocationDefault);
                    if (ObjLocationSales != null)
                    {
                        InvoiceNumberPattern = ObjLocationSales.IdEntidad;
                    }
                }

                // Settings only fill gaps: an empty seller, or a currency or incoterm below zero,
                // is replaced when the setting itself is positive.
                if (string.IsNullOrEmpty(seller) && !string.IsNullOrEmpty(dafaultSettings.DefaultSeller))
                {
                    seller = dafaultSettings.DefaultSeller;
                }
                if (currency < 0 && currency != null && dafaultSettings.IdCurrency > 0)
                {
                    currency = dafaultSettings.IdCurrency;
                }

                if (incoterm < 0 && incoterm != null && dafaultSettings.IdIncoterm >0)
                {
                    incoterm = dafaultSettings.IdIncoterm;
                }
            }

            //Si no se ha encontrado a la entidad
            if (InvoiceNumberPattern < 0)
            {
                // Fallback when there is no default customer location: the customer comes from the
                // shipping notice, and its location is looked up by entity id and entity number.
                InvoiceNumberPattern = ShippingNoticeLogic.GetShippingNoticeCustomer(p_objShippingNotice.IdShippingNotice);
                if (InvoiceNumberPattern > 0)
                {
                    var objLocation = EntityLogic.Select(InvoiceNumberPattern);
                    ObjLocationSales.IdEntidad = objLocation.IdEntidad;
                    ObjLocationSales.NumeroUbicacion = objLocation.NumeroEntidad;
                    ObjLocationSales = LocationLogic.selectLocationEntity(ObjLocationSales);
                }
            }
           
            // The header is built only when incoterm, currency, seller, an active numbering
            // pattern, a customer and a customer location with a positive id all exist; otherwise
            // the method returns -1 with nothing inserted.
            if (incoterm != null && currency != null && !string.IsNullOrEmpty(seller) && SupplyTrackInvoiceNumberPattern != null && SupplyTrackInvoiceNumberPattern.Active &&
                InvoiceNumberPattern > 0 && ObjLocationSales != null && ObjLocationSales.IdUbicacion > 0)
            {
                Objects.Ubicacion ObjLocationCompany = new Objects.Ubicacion
                {
                    IdEntidad = ObjCompany.IdEntidad,
                    NumeroUbicacion = ObjCompany.NumeroEntidad
                };
                
                // The company's own location is found by entity id and number; if none exists the
                // method returns 0, so callers see two different failure values, 0 and -1.
                ObjLocationCompany = LocationLogic.selectLocationEntity(ObjLocationCompany);
                if (ObjLocationCompany == null)
                {
                    return 0;
                }
                var SalesInvoiceObj = new Objects.FacturaVenta
                {
                    Compra = false,
                    Login = seller,
                    IdProveedor = InvoiceNumberPattern,
                    IdCompania = p_objShippingNotice.IdCompany,
                };
                if (dafaultSettings != null)
                {
                    // The material type of the pattern is copied onto the invoice only when the
                    // settings ask for the invoice type to be generated automatically.
                    if (dafaultSettings.AutoGenerateInvoiceType)
                    SalesInvoiceObj.IdTipoMaterial = SupplyTrackInvoiceNumberPattern.IdMaterialType;
                }

                // A caller-supplied number wins; only when it is null or empty is the next number
                // drawn from the pattern's series.
                SalesInvoiceObj.NumeroFactura = !string.IsNullOrEmpty(p_InvoiceNumber) ? p_InvoiceNumber : InvoiceNumberPatternLogic.NextInvoiceNumber(SupplyTrackInvoiceNumberPattern);
                SalesInvoiceObj.FechaFactura = DateTime.Now;
                SalesInvoiceObj.IdMoneda = currency.Value;
                SalesInvoiceObj.IdIncoterm = incoterm.Value;
                // The destination (port) location comes first from the settings default, and then
                // from the shipping notice if that left IdUbicacion below 1.
                var objSalesInvoiceLocation = new Objects.Ubicacion();
                if (dafaultSettings != null)
                {
                    if (dafaultSettings.IdPortLocationSalesInvoiceDefault > 0)
                    {
                        objSalesInvoiceLocation = LocationLogic.Select(dafaultSettings.IdPortLocationSalesInvoiceDefault);
                        if (objSalesInvoiceLocation != null)
                        {
                            SalesInvoiceObj.IdUbicacion = objSalesInvoiceLocation.IdUbicacion;
                            SalesInvoiceObj.IdEntidadDestino = objSalesInvoiceLocation.IdEntidad;
                        }
                    }
                }

                if (SalesInvoiceObj.IdUbicacion < 1)
                {
                    var prt_location = ShippingNoticeLogic.GetPortLocation(p_objShippingNotice.IdShippingNotice);
                    if(prt_location != null)
                    {
                        objSalesInvoiceLocation = LocationLogic.Select(prt_location.Value);
                        if (objSalesInvoiceLocation != null)
                        {
                            SalesInvoiceObj.IdUbicacion = objSalesInvoiceLocation.IdUbicacion;
                            SalesInvoiceObj.IdEntidadDestino = objSalesInvoiceLocation.IdEntidad;
                        }

                    }
                }
                SalesInvoiceObj.Activo = true;
                SalesInvoiceObj.Tipo = 'C';
                SalesInvoiceObj.ModoCreacion = 'A';
                SalesInvoiceObj.ExtraCharges = false;
                SalesInvoiceObj.Temporary = false;
                SalesInvoiceObj.Discharged = false;
                SalesInvoiceObj.AuthorizedAuto = false;

                // The customer location is used for both the supplier and the customer location
                // slots, because on a sales invoice both refer to the buyer.
                SalesInvoiceObj.IdUbicacionCompania = ObjLocationCompany.IdUbicacion;
                SalesInvoiceObj.IdUbicacionProveedor = ObjLocationSales.IdUbicacion;
                SalesInvoiceObj.IdUbicacionCliente = ObjLocationSales.IdUbicacion;
                SalesInvoiceObj.IdCliente = InvoiceNumberPattern;
                SalesInvoiceObj.idPayer = SalesInvoiceObj.IdCliente;
                SalesInvoiceObj.Elaboro = li.Login;

                // All issuer, receiver, deliver-to, shipper and carrier address fields are reset
                // before insert: text fields to null and id fields to -1.
                SalesInvoiceObj.EmisorCodigoPostal = null;
                SalesInvoiceObj.EmisorDireccion = null;
                SalesInvoiceObj.EmisorExtNumber = null;
                SalesInvoiceObj.EmisorIdCiudad = -1;
                SalesInvoiceObj.EmisorCiudad = null;
                SalesInvoiceObj.EmisorIdEstado = -1;
                SalesInvoiceObj.EmisorEstado = null;
                SalesInvoiceObj.EmisorIdPais = -1;
                SalesInvoiceObj.EmisorIntNumber = null;
                SalesInvoiceObj.EmisorNeighborhood = null;
                SalesInvoiceObj.EmisorRazonSocial = null;
                SalesInvoiceObj.EmisorStreet = null;
                SalesInvoiceObj.EmisorTaxId = null;
                SalesInvoiceObj.ReceptorCodigoPostal = null;
                SalesInvoiceObj.ReceptorDireccion = null;
                SalesInvoiceObj.ReceptorExtNumber = null;
                SalesInvoiceObj.ReceptorIdCiudad = -1;
                SalesInvoiceObj.ReceptorCiudad = null;
                SalesInvoiceObj.ReceptorIdEstado = -1;
                SalesInvoiceObj.ReceptorEstado = null;
                SalesInvoiceObj.ReceptorIdPais = -1;
                SalesInvoiceObj.ReceptorIntNumber = null;
                SalesInvoiceObj.ReceptorNeighborhood = null;
                SalesInvoiceObj.ReceptorRazonSocial = null;
                SalesInvoiceObj.ReceptorStreet = null;
                SalesInvoiceObj.ReceptorTaxId = null;
                SalesInvoiceObj.DeliverToCodigoPostal = null;
                SalesInvoiceObj.DeliverToDireccion = null;
                SalesInvoiceObj.DeliverToExtNumber = null;
                SalesInvoiceObj.DeliverToIdCiudad = -1;
                SalesInvoiceObj.DeliverToCiudad = null;
                SalesInvoiceObj.DeliverToIdEstado = -1;
                SalesInvoiceObj.DeliverToEstado = null;
                SalesInvoiceObj.DeliverToIdPais = -1;
                SalesInvoiceObj.DeliverToIntNumber = null;
                SalesInvoiceObj.DeliverToNeighborhood = null;
                SalesInvoiceObj.DeliverToRazonSocial = null;
                SalesInvoiceObj.DeliverToStreet = null;
                SalesInvoiceObj.DeliverToTaxId = null;
                SalesInvoiceObj.CompanyShipperCodigoPostal = null;
                SalesInvoiceObj.CompanyShipperDireccion = null;
                SalesInvoiceObj.CompanyShipperExtNumber = null;
                SalesInvoiceObj.CompanyShipperIdCiudad = -1;
                SalesInvoiceObj.CompanyShipperCiudad = null;
                SalesInvoiceObj.CompanyShipperIdEstado = -1;
                SalesInvoiceObj.CompanyShipperEstado = null;
                SalesInvoiceObj.CompanyShipperIdPais = -1;
                SalesInvoiceObj.CompanyShipperIntNumber = null;
                SalesInvoiceObj.CompanyShipperNeighborhood = null;
                SalesInvoiceObj.CompanyShipperRazonSocial = null;
                SalesInvoiceObj.CompanyShipperStreet = null;
                SalesInvoiceObj.CompanyShipperTaxId = null;
                SalesInvoiceObj.CarrierCodigoPostal = null;
                SalesInvoiceObj.CarrierDireccion = null;
                SalesInvoiceObj.CarrierCiudad = -1;
                SalesInvoiceObj.CarrierCiudadNombre = null;
                SalesInvoiceObj.CarrierEstado = -1;
                SalesInvoiceObj.CarrierEstadoNombre = null;
                SalesInvoiceObj.CarrierPais = -1;
                SalesInvoiceObj.CarrierRazonSocial = null;
                SalesInvoiceObj.CarrierTaxId = null;

                // Payment terms come from the shipping notice when it has them, and otherwise from
                // the settings when those are positive.
                var paymentTerms = ShippingNoticeLogic.GetPaymentTerms(p_objShippingNotice.IdShippingNotice);

                if (paymentTerms != null)
                {
                    SalesInvoiceObj.IdFormaPago = paymentTerms.Value;
                }
                else
                {
                    if (dafaultSettings != null && dafaultSettings.IdPaymentTerms >0)
                    {
                        SalesInvoiceObj.IdFormaPago = dafaultSettings.IdPaymentTerms;
                    }
                }
                // The exchange rate is taken for the current moment, not for the shipping notice
                // date.
                var exchangeRate = ExchangeRateLogic.SelectExchangeRate(DateTime.Now);
                SalesInvoiceObj.TipoCambio = exchangeRate.TipoDeCambio;
                if (SalesInvoiceObj.IdMoneda > 0)
                {
                    var Currency = new CatCurrencyBLL(li);

                    var CurrencyObj = new Objects.CatCurrency();
                    // The currency factor is looked up for the invoice date just set, so it
                    // matches the same day as the exchange rate.
                    CurrencyObj = Currency.SelectCurrency(SalesInvoiceObj.IdMoneda, (System.DateTime)SalesInvoiceObj.FechaFactura);
                    SalesInvoiceObj.FactorMoneda = CurrencyObj.Factor;
                }                
                

                SalesInvoiceObj.IdShippingNotice = p_objShippingNotice.IdShippingNotice;

                
                // An insert failure is logged and swallowed; SalesInvoiceID then stays -1 and no
                // details are created.
                try
                {
                    SalesInvoiceID = SalesInvoice.Insert(SalesInvoiceObj);
                }
                catch (Exception ex)
                {
                    ErrorLogBLL.InsertErrorLog(ex, this.li);
                }

            }

            if (SalesInvoiceID > 0)
            {
                    // The event object receives the new id inside a using block, so it is disposed
                    // as soon as the id is set.
                    using (var salesInvoiceCreatedEvent = new SupplyTrack.Events.SalesInvoiceCreated()){

                        salesInvoiceCreatedEvent.IdSalesInvoice = SalesInvoiceID;
                    }
                    // Details, weights and totals are calculated only after the header exists,
                    // because the detail insert needs the new invoice id.
                    if (ShippingnoticeDetails.Count >0)
                    {
                        CreateInvoiceDetailsFromShippingNotice(ShippingnoticeDetails, SalesInvoiceID);
                    }

            }
            return SalesInvoiceID;
        }

        /// <summary>
        /// Method to obtain de pattern of the invoicenumber to obtain serial
        /// </summary>
        /// <param name="lstShippingNoticeDetails"></param>
        /// <returns>Object with the pattern for sql</returns>
        private SupplyTrack.Objects.InvoiceNumberPattern getInvoiceNumberPattern(
            IList<Objects.ShippingNoticeDetail> lstShippingNoticeDetails)
        {
            // Collects the distinct material types of the shipped parts to choose the invoice
            // numbering pattern.
            Objects.Parte objPart = null;
            ParteBLL PartLogic = new ParteBLL(li);
            var materialList = new List<int>();

            foreach (Objects.ShippingNoticeDetail item in lstShippingNoticeDetails)
            {
                // Parts that cannot be found are skipped, so they do not affect the material type
                // choice.
                objPart = PartLogic.Select((int) item.IdParte);
                if (objPart != null)
                {
                    if(!materialList.Contains(objPart.IdTipoMaterial)) materialList.Add(objPart.IdTipoMaterial);
                }
            }

            var iPattern = new SupplyTrack.Objects.InvoiceNumberPattern();

            // One distinct type selects that type. Several types select -1, for example parts of
            // types 5, 5 and 7 give the list [5, 7] and so -1. With no types found, IdMaterialType
            // keeps the default of the new object.
            if (materialList.Count == 1)
            {
                iPattern.IdMaterialType = materialList[0];
            }
            else if (materialList.Count > 1) iPattern.IdMaterialType = -1;

            // The operation type and the session company complete the unique key that
            // SelectInvoiceNumberPatternByUniqueKey searches on.
            iPattern.OperationType = '2';
            iPattern.IdCompany = li.IdCompany;

            return iPattern;
        }


        /// <summary>
        /// Method to create sales invoice details from shipping notice details
        /// </summary>
        /// <param name="lstShippingNoticeDetails">List of Objects.ShippingNoticeDetail</param>
        /// <param name="IdInvoice">Sales invoice id</param>
        public void CreateInvoiceDetailsFromShippingNotice(IList<Objects.ShippingNoticeDetail> lstShippingNoticeDetails, int IdInvoice)
        {
            // Turns each shipping notice line into an invoice detail linked to its sales order
            // line, then writes the header weights and runs CalculateInvoice.
            OrdenDetalleBLL OrderDetailLogic = new OrdenDetalleBLL(li);
            ParteBLL PartsLogic = new ParteBLL(li);
            PartsXSupplierBLL PartsXSupplierLogic = new PartsXSupplierBLL(li);
            ConversionesUnidadesMedidaBLL UnitConversionLogic = new ConversionesUnidadesMedidaBLL(li);
            ShippingNoticeDetailBLL ShippingNoticeDetailLogic = new ShippingNoticeDetailBLL(li);
            // The invoice is loaded once and reused for every CreateExceptionInvoiceDetail call in
            // the loop.
            Objects.FacturaVenta Invoice = Select(IdInvoice);
            IList<Objects.FacturaDetalleVenta> lstInvoiceDetails = new List<Objects.FacturaDetalleVenta>();
            var settingB=new SettingsBLL(li);
            var settings=settingB.SelectCompany(li.IdCompany);
            // Missing settings count as false, so in that case net weights are derived per line
            // and the header totals are written.
            bool calculateWeightBulks = settings!=null && settings.CalculateWeightBulks;            
            // Line numbers start at 10 and grow by 10 only after an insert returns an id different
            // from the previous one. If the first insert returns 501, that line is item 10 and the
            // next starts at 20. If it returned -1, matching the initial old id, the next line
            // would reuse 10.
            int item = 10;
            int InvoiceDetailID = -1;
            int InvoiceDetailIDOld = -1;
            decimal totalGrossWeight = 0;
            decimal totalNetWeight = 0;
            
            
            foreach (var item_ in lstShippingNoticeDetails)
            {
                // The sales order line supplies the part and the unit price for the invoice line.
                var OrderDetail = OrderDetailLogic.Select(item_.IdSalesOrderDetail);                
                var InvoiceDetail = new Objects.FacturaDetalleVenta();
                var PartLogic = new ParteUMTBLL(li);
                InvoiceDetail.IdFactura = IdInvoice;
                InvoiceDetail.Item = item;
                InvoiceDetail.IdParte = OrderDetail.IdParte;

                if (InvoiceDetail.IdParte > 0)
                {
                    Objects.ParteUMTFinder SupplyTrackParteUMT = new Objects.ParteUMTFinder
                    {
                        PartNumber = InvoiceDetail.IdParte.ToString(),
                    };
                    IList<Objects.ParteUMT> lstParteUMT = new List<Objects.ParteUMT>();
                    // The part id is passed as text in PartNumber, and only the first UMT match is
                    // used.
                    lstParteUMT = PartLogic.SelectUMT(SupplyTrackParteUMT);
                    if (lstParteUMT.Count > 0)
                    {
                        var objPart = lstParteUMT[0];
                        InvoiceDetail.IdUMT = objPart.IdUMT;
                    }
                }

                // A null shipped quantity becomes 0, which produces a zero-amount line.
                InvoiceDetail.CantidadUMP = (item_.QuantityShipped.HasValue) ? item_.QuantityShipped.Value : 0;
                var objPart_ = PartsLogic.Select(InvoiceDetail.IdParte);
                InvoiceDetail.Descripcion = objPart_.Description;
                InvoiceDetail.IdUMP = objPart_.IdUMP;
                InvoiceDetail.IdFraccion = objPart_.IdFraccion;
                var OrderBLL = new OrdenVentaBLL(li);
                // The supplier is taken from the order header that owns this order line, and it
                // keys the part-per-supplier lookup.
                var supId = OrderBLL.Select(OrderDetailLogic.Select(item_.IdSalesOrderDetail).IdOrden).IdProveedor;
                Objects.PartsXSupplierFinder SuplliersPartsXSupplier = new Objects.PartsXSupplierFinder
                {
                    IdParte = InvoiceDetail.IdParte,
                    IdProveedor = supId

                };
                // The part-per-supplier record, when it exists, supplies the commercial unit, the
                // country of origin and the id used for unit conversions.
                var objPartsXSupplier = PartsXSupplierLogic.SelectPaisUMCFromParteXProveedor(SuplliersPartsXSupplier);

                
                int objPartsXSupplierId = -1;

                if (objPartsXSupplier != null)
                {
                     objPartsXSupplierId = objPartsXSupplier.IdParteProveedor;

                     if (objPartsXSupplier.IdUMC.HasValue)
                     {
                         InvoiceDetail.IdUMC = objPartsXSupplier.IdUMC.Value;    
                     }                    
                    InvoiceDetail.IdCountryOfOrigin = objPartsXSupplier.Pais;
                }
                
                // Without a supplier-specific unit, the part's own commercial unit is used.
                if (InvoiceDetail.IdUMC < 1)
                {
                    InvoiceDetail.IdUMC = objPart_.IdUMC;
                }
                if (InvoiceDetail.IdUMP != InvoiceDetail.IdUMC)
                {
                    // The quantity is converted from the UMP unit to the UMC unit; if no
                    // conversion is available the quantity is copied unchanged.
                    var quantity = UnitConversionLogic.ConvertQuantity(InvoiceDetail.IdUMP, InvoiceDetail.IdUMC, InvoiceDetail.IdParte,objPartsXSupplierId, InvoiceDetail.CantidadUMP);

                    if (quantity != null)
                    {
                        InvoiceDetail.CantidadUMC = quantity.Value;
                    }
                    else
                    {
                        InvoiceDetail.CantidadUMC = InvoiceDetail.CantidadUMP;
                        InvoiceDetail.IdUMP = InvoiceDetail.IdUMP;
                    }

                }
                else
                {
                    InvoiceDetail.CantidadUMC = InvoiceDetail.CantidadUMP;
                }
                     

                // Total and Importe are both the unit price times the UMP quantity, for example
                // 12.5 × 4 = 50, whatever the converted UMC quantity is.
                InvoiceDetail.PrecioUnitario = OrderDetail.PrecioUnitario;                
                InvoiceDetail.Total = InvoiceDetail.PrecioUnitario * InvoiceDetail.CantidadUMP;
                InvoiceDetail.Importe = InvoiceDetail.PrecioUnitario * InvoiceDetail.CantidadUMP;
                InvoiceDetail.IdStatusInvoiceDetailERP = 1;

                //Campos grandes para cada detalle de orden de venta
                if (item_.QuantityOfBundles.HasValue)
                {
                    // decimal.ToInt32 truncates toward zero, so 3.7 bundles becomes 3.
                    InvoiceDetail.Bulks = decimal.ToInt32(item_.QuantityOfBundles.Value);
                }

                if (item_.TotalWeight.HasValue)
                {
                    // The shipped total weight is divided by 2.2046 before it is stored, so 220.46
                    // becomes 100.
                    InvoiceDetail.TotalWeight = decimal.Divide(item_.TotalWeight.Value, Convert.ToDecimal(2.2046));
                }

                if (item_.PackagePercentWeight.HasValue)
                {
                    InvoiceDetail.PackagePercentWeight = Convert.ToSingle(item_.PackagePercentWeight.Value);
                }
                if (!calculateWeightBulks)
                {
                    // When weight bulks are not calculated, the net weight is derived from
                    // PackagePercentWeight alone: a value of 20 gives 20 - 20 × 20/100 = 16.
                    InvoiceDetail.NetWeight = Convert.ToDecimal(InvoiceDetail.PackagePercentWeight - (InvoiceDetail.PackagePercentWeight * (InvoiceDetail.PackagePercentWeight / 100d)));
                }

                

                // The running totals include every line, even the ones skipped below because a
                // unit is missing.
                totalGrossWeight = totalGrossWeight + InvoiceDetail.TotalWeight;
                totalNetWeight = totalNetWeight + InvoiceDetail.NetWeight;


                // A package type is chosen only when none is set: SKID true picks one fixed type
                // id and false picks the other.
                if (!InvoiceDetail.IdPackageType.HasValue)
                {
                    if (item_.SKID.Value)
                    {
                        InvoiceDetail.IdPackageType = 272566;
                    }
                    else
                    {
                        InvoiceDetail.IdPackageType = 538;
                    }
                }

                // Lines with no commercial or presentation unit are left out of the invoice
                // without any error.
                if (InvoiceDetail.IdUMC > 0 && InvoiceDetail.IdUMP > 0)
                {
                    // Any exception from the insert, the update, the relation or the
                    // exception-detail step is caught and discarded, so the loop moves on and the
                    // invoice can be left with only some of its lines.
                    try
                    {
                        var lstBNInvoiceDetails = new List<Objects.FacturaDetalleOrdenDetalle>();
                        Objects.FacturaDetalleOrdenDetalle objFacturaDetalleOrdenDetalle = new Objects.FacturaDetalleOrdenDetalle
                        {
                            IdPartesXOrdenCompra = item_.IdSalesOrderDetail,
                            Cantidad = InvoiceDetail.CantidadUMP
                        };


                        // The order-line link is inserted along with the detail; the returned id
                        // is then written back onto the shipping notice line, even when it is not
                        // positive.
                        InvoiceDetailID = InsertInvoiceDetail(InvoiceDetail, objFacturaDetalleOrdenDetalle);

                        item_.IdInvoiceDetail = InvoiceDetailID;
                        ShippingNoticeDetailLogic.Update(item_);

                        if (InvoiceDetailID > 0)
                        {
                            lstBNInvoiceDetails.Add(objFacturaDetalleOrdenDetalle);

                            // The relation to the sales order line is recorded only for a
                            // successfully inserted detail.
                            InsertRelationSaleOrdersDetails(InvoiceDetailID, lstBNInvoiceDetails);

                        }


                        if (InvoiceDetailID != InvoiceDetailIDOld)
                        {
                            item = item + 10;
                            InvoiceDetailIDOld = InvoiceDetailID;
                        }
                        //Create a new exception
                        var invoiceDetailLogic = new FacturaDetalleBLL(li);
                        // An exception record is created for every line that reaches this point,
                        // using the invoice loaded at the start.
                        invoiceDetailLogic.CreateExceptionInvoiceDetail(InvoiceDetail, Invoice);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            // Header weights are the accumulated sums when bulks are not calculated; otherwise
            // both are set to -1.
            if (!calculateWeightBulks)
            {
                UpdateWeightHeader(new Objects.FacturaVenta
                {
                    IdFactura = IdInvoice,
                    TotalGrossWeight = totalGrossWeight,
                    TotalNetWeight = totalNetWeight
                });       
            }else {
                UpdateWeightHeader(new Objects.FacturaVenta
                {
                    IdFactura = IdInvoice,
                    TotalGrossWeight = -1,
                    TotalNetWeight = -1
                });            
            }

            // Totals are recalculated last, after all lines and weights are in place.
            CalculateInvoice(IdInvoice);
        }
        #endregion

        /// <summary>
        /// Method to obtain a list of sales invoices from a cargorelease
        /// </summary>
        /// <param name="p_idCargoRelease">Id of cargo release</param>
        /// <returns>List of sales invoices</returns>
        public IList<Objects.FacturaVenta> GetInvoices(int p_idCargoRelease)
        {
            // Builds one invoice header per customer of the cargo release; a customer whose lines
            // already belong to an invoice gets the stored invoice instead. Nothing is saved here.
            IList<Objects.FacturaVenta> lstSalesInvoice = new List<Objects.FacturaVenta>();
            CargoReleaseBLL CargoReleaseLogic = new CargoReleaseBLL(li);
            UbicacionBLL LocationLogic = new UbicacionBLL(li);
            EntidadBLL EntityLogic = new EntidadBLL(li);
            SettingsBLL SettingLogic = new SettingsBLL(li);
            var ExchangeRateLogic = new TipoCambioBLL(li);
            var dafaultSettings = SettingLogic.SelectCompany(li.IdCompany);

            IList<Objects.Entidad> lstCustomers = new List<Objects.Entidad>();
            
            
            // With settings and a default customer location, the only customer is that location's
            // entity. With no settings, the customers come from the cargo release. With settings
            // but no default location, the list stays empty and an empty result is returned.
            if (dafaultSettings != null)
            {
                if (dafaultSettings.IdCustomerLocationDefault > 0)
                {
                    var Location = LocationLogic.Select(dafaultSettings.IdCustomerLocationDefault);
                    if(Location != null){
                        var objTraderTode = EntityLogic.Select(Location.IdEntidad);
                        lstCustomers.Add(objTraderTode);
                    }
                }
            }else
            { 
                lstCustomers = CargoReleaseLogic.GetEntities(p_idCargoRelease);
            }
            Objects.Ubicacion objIncomeLocation = new Objects.Ubicacion();

            var objCompany = EntityLogic.Select(CargoReleaseLogic.Select(p_idCargoRelease).IdCompany);
            Objects.Ubicacion ObjLocationCompany = new Objects.Ubicacion();
            // The company location is the entity's default location when set, and otherwise is
            // looked up by entity id and number.
            if (objCompany.IdDefaultLocation > 0)
            {
                ObjLocationCompany = LocationLogic.Select(objCompany.IdDefaultLocation);
            }
            else
            {
                ObjLocationCompany.IdEntidad = objCompany.IdEntidad;
                ObjLocationCompany.NumeroEntidad = objCompany.NumeroEntidad;
                ObjLocationCompany = LocationLogic.selectLocationEntity(ObjLocationCompany);        
            
            }
            var objCargoRelease = CargoReleaseLogic.Select(p_idCargoRelease);
            

            foreach (Objects.Entidad objCustomer in lstCustomers)
            {
                
                var SalesInvoice = new Objects.FacturaVenta();
                SalesInvoice.Compra = false;
                // Seller, currency, incoterm and payment terms are each resolved per customer from
                // the cargo release before the settings fallbacks below.
                SalesInvoice.Login = CargoReleaseLogic.GetSellerCustomer(p_idCargoRelease, objCustomer.IdEntidad);                                
                SalesInvoice.IdCompania = objCompany.IdEntidad;
                SalesInvoice.IdProveedor = objCustomer.IdEntidad;                
                SalesInvoice.FechaFactura = DateTime.Now;
                SalesInvoice.IdMoneda = CargoReleaseLogic.GetCurrency(p_idCargoRelease, objCustomer.IdEntidad); 
                SalesInvoice.IdIncoterm = CargoReleaseLogic.GetIncoterm(p_idCargoRelease, objCustomer.IdEntidad); 
                SalesInvoice.IdFormaPago = CargoReleaseLogic.GetPaymentTerms(p_idCargoRelease, objCustomer.IdEntidad);
                // The exchange rate is re-read for each customer at the current time.
                var exchangeRate = ExchangeRateLogic.SelectExchangeRate(DateTime.Now);
                SalesInvoice.TipoCambio = exchangeRate.TipoDeCambio;
                if (SalesInvoice.IdMoneda > 0)
                {
                    var Currency = new CatCurrencyBLL(li);

                    var CurrencyObj = new Objects.CatCurrency();
                    CurrencyObj = Currency.SelectCurrency(SalesInvoice.IdMoneda,(System.DateTime)SalesInvoice.FechaFactura);
                    SalesInvoice.FactorMoneda = CurrencyObj.Factor;
                }
                if (ObjLocationCompany != null && ObjLocationCompany.IdUbicacion > 0)
                {
                    SalesInvoice.IdUbicacionCompania = ObjLocationCompany.IdUbicacion;     
                }
                
                SalesInvoice.Activo = true; 
                SalesInvoice.Tipo = 'C'; 
                SalesInvoice.ModoCreacion  = 'A'; 
                SalesInvoice.ExtraCharges = false; 
                SalesInvoice.Temporary = false;
                SalesInvoice.Discharged = false; 
                SalesInvoice.AuthorizedAuto = false; 
                
                // The customer location is the customer's default location, or otherwise is found
                // by entity id and number; without a positive id the supplier and customer
                // location fields stay unset.
                if (objCustomer.IdDefaultLocation > 0)
                {
                    objIncomeLocation = LocationLogic.Select(objCustomer.IdDefaultLocation);
                }
                else
                {
                    objIncomeLocation.IdEntidad = objCustomer.IdEntidad;
                    objIncomeLocation.NumeroUbicacion = objCustomer.NumeroEntidad;
                    objIncomeLocation = LocationLogic.selectLocationEntity(objIncomeLocation);    
                }

              

                if (objIncomeLocation != null && objIncomeLocation.IdUbicacion > 0)
                {                   

                    SalesInvoice.IdUbicacionProveedor = objIncomeLocation.IdUbicacion; 
                    SalesInvoice.IdUbicacionCliente = objIncomeLocation.IdUbicacion;
                }
                SalesInvoice.IdCliente = objCustomer.IdEntidad; 
                
               
                // Settings fill only gaps: a blank seller, or a currency, incoterm or payment term
                // below zero, is replaced by a positive setting.
                if(dafaultSettings!=null){

                    if(string.IsNullOrEmpty(SalesInvoice.Login) && !string.IsNullOrEmpty(dafaultSettings.DefaultSeller))
                    {
                        SalesInvoice.Login = dafaultSettings.DefaultSeller;
                    }

                    if (SalesInvoice.IdMoneda < 0 && dafaultSettings.IdCurrency >0)
                    {
                        SalesInvoice.IdMoneda = dafaultSettings.IdCurrency;
                    }
                    if (SalesInvoice.IdIncoterm < 0 && dafaultSettings.IdIncoterm >0)
                    {
                        SalesInvoice.IdIncoterm = dafaultSettings.IdIncoterm;
                    }
                    if (SalesInvoice.IdFormaPago < 0 && dafaultSettings.IdPaymentTerms > 0)
                    {
                        SalesInvoice.IdFormaPago = dafaultSettings.IdPaymentTerms;
                    }

                    // The settings port location sets the destination location and entity; when it
                    // is not configured, the cargo release location is used instead.
                    if (dafaultSettings.IdPortLocationSalesInvoiceDefault >0 )
                    {
                        var objIncomeLocation1 = LocationLogic.Select(dafaultSettings.IdPortLocationSalesInvoiceDefault);
                        if (objIncomeLocation1 != null)
                        {
                            SalesInvoice.IdUbicacion = objIncomeLocation1.IdUbicacion;
                            SalesInvoice.IdEntidadDestino = objIncomeLocation1.IdEntidad;
                        }
                        
                    }
                }

                // Fallback when IdUbicacion is below zero after the settings step: the destination
                // becomes the cargo release's own location.
                if (SalesInvoice.IdUbicacion < 0)
                {
                    var objIncomeLocation1 = LocationLogic.Select(objCargoRelease.IdLocation);
                    SalesInvoice.IdUbicacion = objIncomeLocation1.IdUbicacion;
                    SalesInvoice.IdEntidadDestino = objIncomeLocation1.IdEntidad;
                }
                SalesInvoice.Elaboro = li.Login;
                // The carrier is the cargo release's transport supplier, and IdCrossDock ties the
                // proposed invoice to this release.
                SalesInvoice.IdTransportista = CargoReleaseLogic.Select(p_idCargoRelease).IdTransportSupplier;
                SalesInvoice.IdCrossDock = p_idCargoRelease;

                // The lines are built per customer from the cargo release details.
                SalesInvoice.Detalles = GetInvoiceDetail(p_idCargoRelease,objCustomer.IdEntidad);

                // If any line already points to an invoice, the whole built header is replaced by
                // the result of Select for that invoice id, and the search stops at the first such
                // line.
                foreach (var objSalesInvoiceDetail in SalesInvoice.Detalles)
	            {
		            if(objSalesInvoiceDetail.IdFactura > 0)
                    {
                        SalesInvoice = Select(objSalesInvoiceDetail.IdFactura);
                        break;
                    }
	            }

                lstSalesInvoice.Add(SalesInvoice);
            }
            return lstSalesInvoice;
        }

        /// <summary>
        /// Method to Obtain List of Details for generating a sales invoice
        /// </summary>
        /// <param name="p_idCargoRelease">Cargorelease Id</param>
        /// <param name="p_idCustomer">Customer Id</param>
        /// <returns>Object with the information of SalesInvoice Detail</returns>
        public IList<Objects.FacturaDetalleVenta> GetInvoiceDetail(int p_idCargoRelease, int p_idCustomer)
        {
            // Produces one invoice line per cargo release detail of the customer: an existing
            // invoice detail when the packing list already has one, a new unsaved line otherwise.
            IList<Objects.FacturaDetalleVenta> lstSalesInvoiceDetail = new List<Objects.FacturaDetalleVenta>();
            CargoReleaseDetailsBLL CargoReleaseDetailsLogic = new CargoReleaseDetailsBLL(li);
            Objects.CargoReleaseDetailFinder CargoReleaseDetailFilters = new Objects.CargoReleaseDetailFinder
            {
                IdCargoRelease = p_idCargoRelease,
                IdSupplier = p_idCustomer
            };

            // A single finder is reused for each detail, with only IdCargoReleaseDetail changed on
            // each pass.
            Objects.RelCargoReleaseDetailFinder objRelCargoReleaseDetailFinder = new Objects.RelCargoReleaseDetailFinder();        
            ReceptionDetailBLL ReceptionDetailLogic = new ReceptionDetailBLL(li);
            PackingListDetailBLL PackingListDetailLogic = new PackingListDetailBLL(li);
            FacturaDetalleVentaBLL SalesInvoiceDetailLogic = new FacturaDetalleVentaBLL(li);
            OrdenDetalleBLL OrderDetailLogic = new OrdenDetalleBLL(li);
            ConversionesUnidadesMedidaBLL UnitConversionLogic = new ConversionesUnidadesMedidaBLL(li);
            SettingsBLL SettingLogic = new SettingsBLL(li);
            var dafaultSettings = SettingLogic.SelectCompany(li.IdCompany);

            IList<Objects.CargoReleaseDetails> lstCargoReleaseDetails = new List<Objects.CargoReleaseDetails>();
            // The choice mirrors GetInvoices. Settings with a default customer location use the
            // plain filtered select. No settings use getDetailsBySupplier. Settings without a
            // default location leave the list empty.
            if (dafaultSettings != null)
            {
                if (dafaultSettings.IdCustomerLocationDefault > 0)
                {
                    lstCargoReleaseDetails = CargoReleaseDetailsLogic.Select(CargoReleaseDetailFilters);
                }
            }else
            {
                lstCargoReleaseDetails = CargoReleaseDetailsLogic.getDetailsBySupplier(CargoReleaseDetailFilters);
            }
            Objects.FacturaDetalleVenta objSalesInvoiceDetail;
            IList<Objects.RelCargoReleaseDetailReceptionDetail> lstRelCargoReleaseDetailReceptionDetail;
            Objects.ReceptionDetail objReceptionDetail;
            Objects.PackingListDetail objPackingListDetail;
            Objects.OrdenDetalle objOrderDetail;
            
            foreach (Objects.CargoReleaseDetails item in lstCargoReleaseDetails)
            {
                objSalesInvoiceDetail = new Objects.FacturaDetalleVenta();
                objRelCargoReleaseDetailFinder.IdCargoReleaseDetail = item.IdCargoReleaseDetail;
                // Only the first reception link of a cargo release detail is followed, to reach
                // its packing list line.
                lstRelCargoReleaseDetailReceptionDetail = CargoReleaseDetailsLogic.SelectRelCargoReleaseDetailReceptionDetail(objRelCargoReleaseDetailFinder);
                if (lstRelCargoReleaseDetailReceptionDetail.Count > 0)
                {
                    objReceptionDetail = ReceptionDetailLogic.Select(lstRelCargoReleaseDetailReceptionDetail[0].IdReceptionDetail);
                    objPackingListDetail = PackingListDetailLogic.Select(objReceptionDetail.IdPackingListDetail);
                    // A packing list line that is already invoiced returns the stored invoice
                    // detail, whose IdFactura lets GetInvoices detect the existing invoice.
                    if (objPackingListDetail.IdInvoiceDetail > 0)
                    {
                        objSalesInvoiceDetail = SalesInvoiceDetailLogic.Select(objPackingListDetail.IdInvoiceDetail);
                    }
                    else
                    {
                        objOrderDetail = OrderDetailLogic.Select(objPackingListDetail.IdOrderDetail);
                        objSalesInvoiceDetail.Item = item.Item;
                        objSalesInvoiceDetail.IdParte = objOrderDetail.IdParte;
                        // The shipped quantity fills both the UMC and the UMP quantities with no
                        // unit conversion, while the two unit ids come from different sources.
                        objSalesInvoiceDetail.CantidadUMC = item.ShippedQuantity;
                        objSalesInvoiceDetail.IdUMC = item.IdCUM;
                        objSalesInvoiceDetail.CantidadUMP = objSalesInvoiceDetail.CantidadUMC;
                        objSalesInvoiceDetail.IdUMP = objOrderDetail.IdUMP;
                        objSalesInvoiceDetail.PrecioUnitario = objOrderDetail.PrecioUnitario;

                        // Total and Importe are the order price times the shipped quantity, for
                        // example 8 × 25 = 200.
                        objSalesInvoiceDetail.Total = objSalesInvoiceDetail.PrecioUnitario * objSalesInvoiceDetail.CantidadUMP;
                        objSalesInvoiceDetail.Importe = objSalesInvoiceDetail.PrecioUnitario * objSalesInvoiceDetail.CantidadUMP;

                        objSalesInvoiceDetail.IdStatusInvoiceDetailERP = 1; // Pendiente de Enviar
                        // The order line id is carried on the detail so it can later be linked
                        // back to the sales order.
                        objSalesInvoiceDetail.IdDetalleOrden = objOrderDetail.IdPartesXOrdenCompra;
                        if (objPackingListDetail.PackagesQuantity > 0)
                        {
                            objSalesInvoiceDetail.Bulks = objPackingListDetail.PackagesQuantity;
                        }
                        if (objPackingListDetail.PackagePercentWeight.HasValue)
                        {
                            objSalesInvoiceDetail.PackagePercentWeight = Convert.ToSingle(objPackingListDetail.PackagePercentWeight.Value);
                        }
                        if (objPackingListDetail.GrossWeight > 0)
                        {
                            // The gross weight from the packing list is stored as it is, with no
                            // division, unlike the shipping notice path.
                            objSalesInvoiceDetail.TotalWeight = Convert.ToDecimal(objPackingListDetail.GrossWeight);
                        }
                    }

                }
                
                // A cargo release detail with no reception link still adds a line, left as a new
                // empty detail.
                lstSalesInvoiceDetail.Add(objSalesInvoiceDetail);
            }
            return lstSalesInvoiceDetail;
        }
    }
}
