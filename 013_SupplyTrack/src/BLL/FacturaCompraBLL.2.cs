namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using SupplyTrack.DAL;

    /// <summary>
    /// Class to define FacturaCompraBLL related methods.
    /// </summary>
    public partial class FacturaCompraBLL : GenericBLL<Objects.FacturaCompra, FacturaCompraDAL, int, Objects.FacturaFinder>
    {
        /// <summary>
        /// This method is to insert an invoice from a global insurance
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns>The new id of the invoice</returns>
        public int InsertInvoiceFromGlobalInsurance(Objects.FacturaCompra invoice, int idInsurance, string module)
        {
            var serviceInvoiceID = -1;
            try
            {
                this.mapper.BeginTransaction();

                serviceInvoiceID = this.InsertInvoiceDAL(invoice);
                foreach (var retention in invoice.LstRetentions)
                {
                    retention.IdInvoice = invoice.IdFactura;
                    retention.IdRelRetentionInvoice = this.InsertRelRetentionInvoiceDAL(retention);
                }

                Objects.RelFacturaDetalleServicioDocumento relFacturaDetalleServicioDoc = new Objects.RelFacturaDetalleServicioDocumento();

                var idFacturaDetalleServicio = -1;
                var ins = this.SelectInsuranceDAL(idInsurance);


                //Getting Tax By Default 
                IList<Objects.Tax> impuestos = this.SelectDefaultTax(invoice);
                foreach (var det in invoice.DetallesServicios)
                {
                    det.IdFactura = serviceInvoiceID;
                    det.Total = det.Importe = det.TotalServiceCurrency = det.PrecioUnitario * det.Cantidad;
                    idFacturaDetalleServicio = this.InsertServiceDetailDAL(det);
                    if (impuestos.Count > 0)
                    {
                        det.Impuestos = impuestos;
                        this.InsertRelationTaxsWithoutTransactions(impuestos, idFacturaDetalleServicio, true);
                    }

                    relFacturaDetalleServicioDoc = new Objects.RelFacturaDetalleServicioDocumento();
                    relFacturaDetalleServicioDoc.IdTipoDocumento = 6; // GlobalInsurance Payment
                    relFacturaDetalleServicioDoc.IdDetalleServicio = idFacturaDetalleServicio;
                    relFacturaDetalleServicioDoc.IdInsurance = idInsurance;
                    relFacturaDetalleServicioDoc.Module = module;
                    relFacturaDetalleServicioDoc.Login = this.login;
                    this.InsertDocumentForReconcileDAL(relFacturaDetalleServicioDoc);
                }

                this.CalculateInvoiceWithoutTransactions(invoice);

                ins.IdServiceInvoice = serviceInvoiceID;
                this.UpdateInsuranceDAL(ins);

                this.mapper.CommitTransaction();
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                if (sqlException.Message.Contains("BLL313"))
                    throw new Exceptions.SupplyTrackValidationException("BLL313", sqlException);

                throw sqlException;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackException ste)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ste;
            }
            catch (Exception ex)
            {
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();

                throw new Exceptions.SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return serviceInvoiceID;
        }

        /// <summary>
        /// Update Global Insurance with the id service invoice 
        /// </summary>
        /// <param name="insurance">Object to update</param>
        private void UpdateInsuranceDAL(Objects.Insurance insurance)
        {
            //Setting DAL Layer
            var insDAL = new InsuranceDAL();
            insDAL.Map = this.mapper;

            insDAL.Update(insurance);

        }


        /// <summary>
        /// Insert a Service Invoice
        /// </summary>
        /// <param name="facturaDetalleServicio">Service Invoce to insert.</param>
        /// <returns>The new Invoice id.</returns>
        private int InsertServiceDetailDAL(Objects.FacturaDetalleServicio facturaDetalleServicio)
        {
            try
            {
                var facturaDetalleServicioDAL = new FacturaDetalleServicioDAL();
                facturaDetalleServicioDAL.Map = this.mapper;
                facturaDetalleServicio.IdDetalleFacturaServicio = facturaDetalleServicioDAL.Insert(facturaDetalleServicio);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaDetalleServicioBLL; Class:FacturaDetalleServicioDAL; Method:Insert; " + ex.Message);
            }

            return facturaDetalleServicio.IdDetalleFacturaServicio;
        }

        /// <summary>
        /// This method is to insert an invoice of global insurance
        /// </summary>
        /// <param name="invoice">Invoice Service to insert</param>
        /// <returns>The new id of the invoice</returns>
        private int InsertInvoiceDAL(Objects.FacturaCompra invoice)
        {
            try
            {
                var invoiceDAL = new FacturaCompraDAL();
                invoiceDAL.Map = this.mapper;
                invoice.IdFactura = invoiceDAL.Insert(invoice);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:Insert; " + ex.Message);
            }

            return invoice.IdFactura;
        }

        private void ValidateModelDetailFields(Objects.FacturaDetalleCompra invoicePartDetail)
        {
            int newItemNumber;

            if (invoicePartDetail.CantidadUMC <= 0)
                throw new Exceptions.SupplyTrackValidationException("1BLL0023");

            if (invoicePartDetail.CantidadUMP <= 0)
                throw new Exceptions.SupplyTrackValidationException("1BLL0024");

            if (invoicePartDetail.IdFactura < 1)
                throw new Exceptions.SupplyTrackValidationException("1BLL0025");

            if (invoicePartDetail.IdParte < 1)
                throw new Exceptions.SupplyTrackValidationException("1BLL0026");

            if (invoicePartDetail.Descripcion.Equals(string.Empty))
                throw new Exceptions.SupplyTrackValidationException("1BLL0027");

            if (invoicePartDetail.IdUMC < 1)
                throw new Exceptions.SupplyTrackValidationException("1BLL0028");

            if (invoicePartDetail.IdUMP < 1)
                throw new Exceptions.SupplyTrackValidationException("1BLL0029");

            SettingsBLL settingsBLL = new SettingsBLL(li);
            Objects.Settings company = settingsBLL.SelectCompany(li.IdCompany);

            if (invoicePartDetail.PrecioUnitario <= 0 && !company.AllowZeroUnitaryPrice)
                throw new Exceptions.SupplyTrackValidationException("1BLL0030");


            if (this.ValidatePartSerialNumbers(invoicePartDetail.IdParte))
                if (invoicePartDetail.NumerosSerie == null)
                    throw new Exceptions.SupplyTrackValidationException("1BLL0031");

            newItemNumber = CalculateItem(invoicePartDetail.IdFactura, false, invoicePartDetail.Item, invoicePartDetail.IdDetalleFactura);
            if (newItemNumber == 0)
                throw new Exceptions.SupplyTrackValidationException("1BLL0032");

            invoicePartDetail.Item = newItemNumber;
        }


        /// <summary>
        /// This method updates an InvoiceModel
        /// </summary>
        /// <param name="invoiceModelDetail">InvoiceModelDetail to update.</param>
        /// <param name="relationsInvoiceDetailSaleOrderDetail">List of relationssaleOrderDetailAndInvoiceDetail</param>
        public void UpdateModelDetailFromSaleOrderDetail(Objects.FacturaDetalleCompra invoiceModelDetail, Objects.FacturaDetalleOrdenDetalle relationsInvoiceDetailSaleOrderDetail, int idInvoice)
        {
            IList<Objects.FacturaDetalleOrdenDetalle> listRelationsInvoiceDetailSaleOrderDetail = new List<Objects.FacturaDetalleOrdenDetalle>();
            Objects.FacturaDetalleCompra facturaDetalleCompra = new Objects.FacturaDetalleCompra();

            listRelationsInvoiceDetailSaleOrderDetail.Add(relationsInvoiceDetailSaleOrderDetail);

            ValidateQuantitys(invoiceModelDetail, listRelationsInvoiceDetailSaleOrderDetail);

            ValidateModelDetailFields(invoiceModelDetail);

            UpdateInvoiceDetailDAL(invoiceModelDetail);
            UpdateFacturaDetalleOrdenDetalleDAL(relationsInvoiceDetailSaleOrderDetail);

            this.CalculatePartsDetail(invoiceModelDetail.IdDetalleFactura);
            this.CalculateInvoice(idInvoice);

            //if event Authorize it
            if (relationsInvoiceDetailSaleOrderDetail.IdMaxMinEvent > 0)
            {
                var maxMinEvent = this.SelectMaxMinEvent(relationsInvoiceDetailSaleOrderDetail.IdMaxMinEvent);
                maxMinEvent.Status = 'C';
                this.UpdateMaxMinEvent(maxMinEvent);
            }
        }

        /// <summary>
        /// Delete an invoice and related Pickup and Origin Docs
        /// </summary>
        /// <param name="idInvoice"></param>
        public void DeleteInvoiceAndRelated(int idInvoice)
        {
            FacturaCompraDAL fcDAL = new FacturaCompraDAL();
            fcDAL.Map = this.mapper;

            SupplyTrack.Objects.Factura factura = new SupplyTrack.Objects.Factura();
            factura.IdFactura = idInvoice;

            fcDAL.DeleteInvoiceAndRelated(factura);
        }

        /// <summary>
        /// Selects the min and the max date from the current invoices.
        /// </summary>
        /// <param name="finder">Finder that contains the filter data to search for an invoice.</param>
        /// <returns>Invoice that contains the min and the max date.</returns>
        public Objects.FacturaCompra selectLimitDate(Objects.FacturaFinder finder)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;

            Objects.FacturaCompra invoice = facturaCompraDAL.selectLimitDate(finder);

            return invoice;
        }


        /// <summary>
        /// Function to do the authorization process of a purchase invoice automatically, considering the tolerances.
        /// </summary>
        /// <param name="IdFactura">Invoice id to autohorized automatically</param>
        /// <returns>true in case that the purchase invoice was autohorized, false if not.</returns>
        public bool PerformAutomaticAuthorization(int IdFactura)
        {
            var invoice = Select(IdFactura);
            FacturaBLL facturaBLL = new FacturaBLL(li);
            bool respuesta = true;

            try
            {
                FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();

                Objects.FacturaCompra facturaCompra = new Objects.FacturaCompra();

                //Getting the quantity tolerance and about the price
                EntidadBLL entidadBLL = new EntidadBLL(li);
                Objects.EntidadFinder entidadFinder = new Objects.EntidadFinder();
                Objects.Entidad entidadConfigRetrieve = new Objects.Entidad();
                Objects.Entidad tolerancias = new Objects.Entidad();

                entidadFinder.IdEntidad = li.IdCompany;
                entidadFinder.IdCurrency = invoice.IdMoneda;
                entidadConfigRetrieve = entidadBLL.SelectCompanySettings(entidadFinder);
                tolerancias = entidadBLL.SelectCurrencyTolerancePrice(entidadFinder);
                int idDolar = facturaCompraDAL.SelectIdDolar();


                if (invoice.Tipo != 'S')
                {
                    //Get Details of Invoice
                    IList<Objects.FacturaDetalle> list = new List<Objects.FacturaDetalle>();
                    int idfactura = invoice.IdFactura;

                    list = facturaCompraDAL.SelectDetallesFacturaparaTolerancia(idfactura);

                    decimal totalRecibido;

                    //Iterate all Details to getting tha Quantity from Releases and/or purchase Order Details
                    foreach (Objects.FacturaDetalle detalle in list)
                    {
                        var invoicePoXPoBLL = new InvoiceXPurchaseOrderBLL(new Objects.LoginInfo());
                        var invoicePoXPoFinder = new Objects.InvoiceXPurchaseOrderFinder();
                        IList<Objects.InvoiceXPurchaseOrder> invoicePoXPoList = new List<Objects.InvoiceXPurchaseOrder>();

                        var ordenDetalleBLL = new OrdenDetalleBLL(li);
                        Objects.OrdenDetalle ordenDetalle = new Objects.OrdenDetalle();

                        var ordenCompraBLL = new OrdenCompraBLL(li);
                        Objects.OrdenCompra compra = new Objects.OrdenCompra();

                        var releaseDetailBLL = new ReleaseDetailBLL(new Objects.LoginInfo());
                        Objects.ReleaseDetail releaseDetail = new Objects.ReleaseDetail();

                        var maxMinEventBLL = new MaxMinEventBLL(li);
                        Objects.MaxMinEvent maxMinEvent = new Objects.MaxMinEvent();
                        totalRecibido = 0;
                        invoicePoXPoFinder.IdInvoiceDetail = detalle.IdDetalleFactura;
                        invoicePoXPoList = invoicePoXPoBLL.Select(invoicePoXPoFinder);
                        if (invoicePoXPoList != null && invoicePoXPoList.Count > 0)
                        {
                            foreach (Objects.InvoiceXPurchaseOrder detOrder in invoicePoXPoList)
                            {
                                ordenDetalle = ordenDetalleBLL.Select(detOrder.IdOrderDetail);
                                compra = ordenCompraBLL.Select(ordenDetalle.IdOrden);

                                if (compra.Tipo == "A")
                                {

                                    releaseDetail = releaseDetailBLL.Select(detOrder.IdReleaseDetail);
                                    if (releaseDetail != null)
                                    {
                                        totalRecibido = totalRecibido + releaseDetail.FinalConfirmedQuantity;
                                    }
                                    else
                                    {
                                        maxMinEvent = maxMinEventBLL.Select(detOrder.IdMaxMinEvent);
                                        if (maxMinEvent != null)
                                        {
                                            totalRecibido = totalRecibido + maxMinEvent.ConfirmedQty;
                                        }
                                    }

                                }
                                else
                                {
                                    totalRecibido = totalRecibido + ordenDetalle.CantidadUMC;
                                }

                                decimal dif = detalle.PrecioUnitario - ordenDetalle.PrecioUnitario;
                                if (dif < 0) 
                                {
                                    dif = dif * -1; // negar el negativo
                                }

                                if (dif > 0)
                                {
                                    if (tolerancias != null)
                                    {
                                        if (dif > tolerancias.ToleranciaPrecio)
                                            respuesta = false;
                                    }
                                    else
                                        respuesta = false;
                                }

                            }//End Release Detail Foreach

                        }
                        decimal difCantidad = detalle.Cantidad - totalRecibido;

                        if (difCantidad < 0) 
                        {
                            difCantidad = difCantidad * -1; // negar el negativo
                        }

                        if (difCantidad > entidadConfigRetrieve.ToleranciaCantidad)
                            respuesta = false;

                    }//End Foreach


                }
                else 
                { 
                    bool responseAttachmentDocument = false;
                    if (respuesta)
                    {
                        InvoiceCFDDAL invoiceCFDBLL = new InvoiceCFDDAL();

                        bool flagResp = invoiceCFDBLL.ValidateAttachmentDocument(IdFactura);

                        if (flagResp)//Existen Facturas Anexas
                        {
                            responseAttachmentDocument = true;

                            Objects.PedimentoFinder pedimentoFinder_ = new Objects.PedimentoFinder();
                            PedimentoBLL pedimentoBLL_ = new PedimentoBLL(li);

                            IList<Objects.Pedimento> lstPedimento_ = new List<Objects.Pedimento>();

                            IList<Objects.UserSign> lstUserSign = new List<Objects.UserSign>();
                            
                            UserSignBLL userSign = new UserSignBLL(li);

                            Objects.UserSignFinder userSignFinder_ = new Objects.UserSignFinder();

                        }

                    }

                    respuesta = responseAttachmentDocument;

                }

                SettingsBLL settingsBLL = new SettingsBLL(li);
                Objects.Settings conf = new Objects.Settings();

                conf = settingsBLL.SelectCompany(li.IdCompany);

                if (respuesta || conf.AuthorizeAutomaticallyPurchasesInvoicesIgnoreException)
                {
                    respuesta = true;
                    this.Authorize(IdFactura, "", true);
                }


            }
            catch (Exception ex)
            {
                respuesta = false;

                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:AuthorizeWithTolerances; " + ex.Message, ex);
            }

            return respuesta;
        }

        /// <summary>
        /// This method checks that the Fisrt Part selected in the Invoice has the Inventory Control Assignment like Taxable =0
        /// </summary>
        /// <param name="idInvoice"> This parameter is the ID of the invoice that we are analizing as taxable</param>
        /// <returns>"if is taxable" true else false</returns>
        public bool checkDetailsForTaxDeductible(int idInvoice)
        {
            try
            {
                FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
                return facturaCompraDAL.checkDetailsForTaxDeductible(idInvoice);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:checkDetailsForTaxDeductible; " + ex.Message);
            }
        }

        /// <summary>
        /// This method checks if an invoice already exists on the DataBase, validating the invoice number, the form number, the supplier, transport document and date.
        /// </summary>
        /// <param name="finder">Finder that contains the filter data to search for an invoice.</param>
        /// <returns>IList of FacturaCompra that contains the all filter data for an invoice.</returns>
        public IList<Objects.Factura> InvoiceAlreadyExists(Objects.FacturaFinder finder)
        {
            IList<Objects.Factura> result;
            try
            {
                FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
                facturaCompraDAL.Map = this.mapper;
                result = facturaCompraDAL.InvoiceAlreadyExists(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:InvoiceAlreadyExists; " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Select the quantity of the invoice different from 0 and the price different also from 0, 
        /// the purpose is to know if the invoice need to pass by the authorization manager
        /// </summary>
        /// <param name="IdFactura">Invoice Id to search for diferents from 0</param>
        /// <returns>Number of item with price and quantity differents from 0</returns>
        public int SelectDifferencesFromUnitaryPrice(int IdFactura)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            Objects.FacturaFinder finder = new Objects.FacturaFinder();
            finder.IdFactura = IdFactura;
            facturaCompraDAL.Map = this.mapper;

            return facturaCompraDAL.SelectDifferencesFromUnitaryPrice(finder);
        }

        /// <summary>
        /// Select the difference of the quantity for the UMC on the purchase order or the difference of the quantity for the UMC on the service purchase order type.
        /// </summary>
        /// <param name="IdFactura">Id of the purchase invoice.</param>
        /// <param name="modulo">Differents values "FC" for purchase invoice type parts or "FS" for service purchase invoice type.</param>
        /// <returns>An int that contains the count of the differences with the cuantity from the invoice detail versus the purchase order detail.</returns>
        public int SelectDifferencesFromCUM(int IdFactura, string modulo)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            Objects.FacturaFinder finder = new Objects.FacturaFinder();
            finder.IdFactura = IdFactura;
            facturaCompraDAL.Map = this.mapper;
            int resultado = 0;

            if (modulo == "FC")
                resultado = facturaCompraDAL.SelectDifferencesFromCUM(finder);
            if (modulo == "FS")
                resultado = facturaCompraDAL.SelectServiceDifferencesFromCUM(finder);

            return resultado;
        }

        /// <summary>
        /// Method that verifies if a invoice has a relation not made yet with the Total of the Invoice and the distribution
        /// </summary>
        /// <param name="idFactura">The Factura id to search with the current login company.</param>
        /// <returns>boolean value with true if it has at least one active relation of the detail with something</returns>
        public bool ConsultarRelacionesFactura(int idFactura)
        {
            try
            {
                Objects.FacturaCompra FacturaFinder = new Objects.FacturaCompra();
                FacturaFinder.IdFactura = idFactura;

                FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
                facturaCompraDAL.Map = this.mapper;

                bool res = facturaCompraDAL.ConsultarRelacionesFactura(FacturaFinder);

                return res;
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL; Class:FacturaCompraDAL; Method:ConsultarRelacionesFactura; " + ex.Message);
            }
        }


        /// <summary>
        /// Method that Insert data in FacturaDetalle and FacturaDetalleServicio, using the OrdenDetale and OrdenServicioDocumento information
        /// </summary>
        /// <param name="invoice">The invoice header</param>
        /// <param name="idDocumentoTransporte">The Id Document de transporte</param>
        /// <param name="module">Receives the module where the insert takes place. example 'Factura de Compras de Servicios WEB'</param>
        /// <returns>The Id from the Invoice</returns>
        public int InsertInvoiceServicesBL(Objects.FacturaCompra invoice, int idDocumentoTransporte, string module)
        {
            int idFacturaCompra = InsertInvoiceServices(invoice);
            CargoExtraBLL cargoExtraBLL = new CargoExtraBLL(li);
            Objects.CargoExtra cargoExtra = new Objects.CargoExtra();

            ServiceQuoteDetailBLL sqdBLL = new ServiceQuoteDetailBLL(li);
            FacturaDetalleCompraBLL detCompraBLL = new FacturaDetalleCompraBLL(li);
            ParteBLL parteBLL = new ParteBLL(li);
            FacturaCompraDAL facturaCompraBLL = new FacturaCompraDAL();
            IList<Objects.FacturaCompra> listFacturaCompra = facturaCompraBLL.Select(new Objects.FacturaFinder() { IdDocumentoTransporte = idDocumentoTransporte });


            RelFacturaDetalleServicioDocumentoBLL relfacturaDetServDocBLL = new RelFacturaDetalleServicioDocumentoBLL(li);
            Objects.RelFacturaDetalleServicioDocumento relfacturaDetServDoc = new Objects.RelFacturaDetalleServicioDocumento();
            relfacturaDetServDoc.Module = module;
            relfacturaDetServDoc.Login = this.login;
            relfacturaDetServDoc.IdDocumentoTransporte = idDocumentoTransporte;
            Objects.DocumentoTransporte docTransporte = this.SelectDocumentoTransporte(idDocumentoTransporte);

            decimal weight = 0;
            int idDetalleFacturaServicio = -1;
            IList<Objects.Tax> impuestos = this.SelectDefaultTax(invoice);

            foreach (Objects.FacturaDetalleServicio detServFactura in invoice.DetallesServicios)
            {
                weight = 0;
                detServFactura.IdFactura = idFacturaCompra;
                #region consulting weight
                Objects.ServiceQuoteDetail quoteOrderDetailObj;

                quoteOrderDetailObj = sqdBLL.selectRelQuoteOrderDetailByOrderDetaill(new Objects.ServiceQuoteDetail { IdOrderDetail = detServFactura.IdPartesXOrdenCompra });
                if (quoteOrderDetailObj != null && quoteOrderDetailObj.IdQuoteDetail > 0)
                {

                    quoteOrderDetailObj = sqdBLL.Select(quoteOrderDetailObj.IdQuoteDetail);


                    if (quoteOrderDetailObj.MinimumType == 'U') // Unit
                    {
                        foreach (Objects.FacturaCompra invoiceObj in listFacturaCompra)
                        {
                            IList<Objects.FacturaDetalleCompra> invoiceDtList = detCompraBLL.Select(new Objects.FacturaDetalleFinder { IdFactura = invoiceObj.IdFactura });

                            foreach (Objects.FacturaDetalleCompra invoiceDtObj in invoiceDtList)
                            {
                                Objects.Parte parteObj = parteBLL.Select(invoiceDtObj.IdParte);
                                if (parteObj != null)
                                {
                                    //Convertir de UMP del Item en Factura [Purchase Unit] a la unidad de la cotizacion
                                    if (quoteOrderDetailObj.IdMeasureUnit == parteObj.IdUMP)
                                        weight = weight + (parteObj.Peso * invoiceDtObj.CantidadUMP);
                                    else if (quoteOrderDetailObj.IdMeasureUnit > 0)
                                    {
                                        ConversionesUnidadesMedidaBLL convUMBLL = new ConversionesUnidadesMedidaBLL(li);
                                        Objects.ConversionesUnidadesMedida convUM = new Objects.ConversionesUnidadesMedida();
                                        convUM.IdUnidadOrigen = parteObj.IdUMP;
                                        convUM.IdUnidadDestino = quoteOrderDetailObj.IdMeasureUnit;
                                        Objects.ConversionesUnidadesMedida convResult = convUMBLL.SelectConversion(convUM);
                                        if (convResult.CanConvert(parteObj.IdUMP, quoteOrderDetailObj.IdMeasureUnit))
                                        {
                                            weight = weight + (convResult.Convert(parteObj.IdUMP, quoteOrderDetailObj.IdMeasureUnit, parteObj.Peso) * invoiceDtObj.CantidadUMP);
                                        }

                                    }

                                }

                            }

                        }
                    }
                }

                if (weight > 0)
                {
                    detServFactura.PrecioUnitario = detServFactura.PrecioUnitario * weight;
                    detServFactura.TotalServiceCurrency = detServFactura.PrecioUnitario;
                    detServFactura.Importe = detServFactura.TotalServiceCurrency;
                    detServFactura.Total = detServFactura.TotalServiceCurrency;
                }
                else
                {
                    detServFactura.Total = detServFactura.Importe = detServFactura.TotalServiceCurrency = detServFactura.PrecioUnitario * detServFactura.Cantidad;
                }
                #endregion

                idDetalleFacturaServicio = this.InsertServiceDetail(detServFactura);

                if (detServFactura.IdPartesXOrdenCompra > -1)
                {
                    //insertar relacion
                    FacturaDetalleServicioBLL faDetOrderServBLL = new FacturaDetalleServicioBLL(li);
                    faDetOrderServBLL.InsertFacturaServicioXOrdenServicio(detServFactura.IdPartesXOrdenCompra, idDetalleFacturaServicio);
                }

                //Inserting relation with taxes
                if (impuestos.Count > 0)
                {
                    detServFactura.Impuestos = impuestos;
                    this.InsertRelationTaxs(impuestos, idDetalleFacturaServicio, true);
                }

                cargoExtra.IdCargoExtraDocumento = detServFactura.IdChargeDocument;
                cargoExtra.IdInvoiceDetailService = idDetalleFacturaServicio;
                cargoExtra.Monto = detServFactura.TotalServiceCurrency;
                cargoExtra.Total = detServFactura.TotalServiceCurrency;
                cargoExtraBLL.UpdateCargoExtraAndTotalsDetalleFS(cargoExtra);


                relfacturaDetServDoc.IdCargoExtra = detServFactura.IdChargeDocument;
                relfacturaDetServDoc.IdDetalleServicio = idDetalleFacturaServicio;
                relfacturaDetServDoc.IdTipoDocumento = 3; // cargo extra
                relfacturaDetServDoc.Activo = true;
            }


            CalculateInvoice(invoice);

            return idFacturaCompra;
        }


        /// <summary>
        /// This method verifies that DetalleFacturaServicio and its relations with taxes are inserted at the same time
        /// </summary>
        /// <param name="invoice"> The header of the purchase invoice type service </param>
        /// <returns>Returns an Int that contains the invoice Idfactura</returns>
        private int InsertInvoiceServices(Objects.FacturaCompra invoice)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            Objects.FacturaFinder finderInvoice = new Objects.FacturaFinder();
            facturaCompraDAL.Map = this.mapper;

            if (invoice.IdCliente == this.idCompany)
            {
                invoice.IdUbicacionCompania = invoice.IdUbicacionCliente;
            }

            try
            {
                mapper.BeginTransaction();
                invoice.IdFactura = facturaCompraDAL.Insert(invoice);

                foreach (var retention in invoice.LstRetentions)
                {
                    retention.IdInvoice = invoice.IdFactura;
                    retention.IdRelRetentionInvoice = this.InsertRelRetentionInvoiceDAL(retention);
                }


                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                if (ex is System.Data.SqlClient.SqlException && ex.Message.Contains("BLL335"))
                    throw new Exceptions.SupplyTrackValidationException("BLL335");
                throw new Exceptions.SupplyTrackUnhandledException(ex, this.Connection, li.Login, System.Web.HttpContext.Current.Request.Url.PathAndQuery);
            }

            return invoice.IdFactura;
        }

        /// <summary>
        /// Updat Pre Package Content of an invoice
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <param name="idOrderDetail"></param>
        /// <param name="idReleaseDetail"></param>
        public void UpdateRelInvoicePrePackageContent(int idInvoice, int idOrderDetail, int idReleaseDetail)
        {
            Objects.RelPrePackageContentInvoiceOrder relPrePackageContentInvoiceOrder = new Objects.RelPrePackageContentInvoiceOrder();
            RelPrePackageContentInvoiceOrderBLL relPrePackageContentInvoiceOrderBLL = new RelPrePackageContentInvoiceOrderBLL(li);
            OrdenDetalleBLL orderDetailBLL = new OrdenDetalleBLL(li);
            Objects.OrdenDetalle orderDetail = new Objects.OrdenDetalle();

            orderDetail = orderDetailBLL.Select(idOrderDetail);

            relPrePackageContentInvoiceOrder.IdInvoice = idInvoice;
            relPrePackageContentInvoiceOrder.IdOrder = orderDetail.IdOrden;
            relPrePackageContentInvoiceOrder.IdReleaseDetail = idReleaseDetail;

            relPrePackageContentInvoiceOrderBLL.UpdateAddInvoice(relPrePackageContentInvoiceOrder);
        }


        /// <summary>
        /// Method that get if the purchase invoice has the option "recibo electrónico activo" and the relation purchase order is closed
        /// </summary>
        /// <param name="finder">The Factura Finder</param>
        /// <returns>The purchase invoice related to a closed purchase order</returns>
        public Objects.FacturaCompra SelectInvoiceRelatedPurchaseOrderClosed(Objects.FacturaFinder finder)
        {
            Objects.FacturaCompra invoice = new Objects.FacturaCompra();
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;

            try
            {
                invoice = facturaCompraDAL.SelectInvoiceRelatedPurchaseOrderClosed(finder);
            }
            catch (Exception ex)
            {
                this.mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasCompraBLL.cs; Class:FacturaCompraDAL; Method:SelectInvoiceRelatedPurchaseOrderClosed;\n" + ex.Message);
            }
            return invoice;
        }

        /// <summary>
        /// Method that reserved a pre package content relate with a release detail and an invoice detail
        /// </summary>
        /// <param name="idInvoiceDetail">The Id Factura Detalle</param>
        /// <param name="IdReleaseDetail">The Id Release Detail</param>
        private void RelateInvoiceDetailPrePackingList(int idInvoiceDetail, int IdReleaseDetail)
        {
            PrePackingListDetailDAL prePackingListDAL = new PrePackingListDetailDAL();
            Objects.PrePackingListDetail prePackingList = new Objects.PrePackingListDetail();
            RelPrePackageContentInvoiceOrderDAL relPrePackageContentInvoiceOrderDAL = new RelPrePackageContentInvoiceOrderDAL();
            Objects.RelPrePackageContentInvoiceOrder relPrePackageContentInvoiceOrder = new Objects.RelPrePackageContentInvoiceOrder();

            prePackingList.IdReleaseDetail = IdReleaseDetail;
            prePackingList.IdInvoiceDetail = idInvoiceDetail;
            prePackingListDAL.UpdateInvoiceDetail(prePackingList);

            Objects.FacturaDetalle facturaDetalleCompra = this.SelectPartDetail(idInvoiceDetail);
            relPrePackageContentInvoiceOrder.IdInvoice = facturaDetalleCompra.IdFactura;
            relPrePackageContentInvoiceOrder.IdReleaseDetail = IdReleaseDetail;
            relPrePackageContentInvoiceOrderDAL.UpdateInvoice(relPrePackageContentInvoiceOrder);

        }

        public Objects.FacturaCompra SelectFacturaCompraByNumber(Objects.FacturaCompra obj)
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();

            return facturaCompraDAL.SelectFacturaByNumber(obj);
        }

        /// <summary>
        /// Get a list with all invoices to create a object to send.
        /// </summary>
        /// <returns>List with invoices.</returns>
        public IList<Objects.ObjectWS> SelectInvoiceNumberWS()
        {
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();
            facturaCompraDAL.Map = this.mapper;
            Objects.FacturaFinder finder = new Objects.FacturaFinder();
            finder.IdCompania = li.IdCompany;

            try
            {
                return facturaCompraDAL.SelectInvoiceNumberWS(finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

    }
}
