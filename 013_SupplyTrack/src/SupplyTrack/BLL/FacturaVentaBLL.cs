using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using SupplyTrack.Events;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase que contiene las facturas y sus métodos de acceso
    /// </summary>
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, int, FacturaFinder>
    {
        #region Autorizar, Validaciones para autorizar

        /// <summary>
        /// Autoriza o rechaza la factura cambiandole el estatus
        /// </summary>
        /// <param name="idInvoice">El identificador de la factura</param>
        /// <param name="razon">El motivo de la autorización o rechazo de la fatura</param>
        /// <param name="authorize"> 
        /// Estatus de la factura : true = Autorizada, false = Rechazada</param>
        public void Authorize(int idInvoice, string razon, bool authorize, string strPlantilla, string[] arrArchivos, string[] strReporte, bool automatic)
        {
            SettingsBLL settBLL = new SettingsBLL(li);

            //Seleccionar la factura
            FacturaVenta currentInvoice = SelectInvoice(idInvoice);

            currentInvoice.FechaAutorizacion = DateTime.Now;
            currentInvoice.AutorizadoPor = this.login;
            currentInvoice.Motivo = razon;
            currentInvoice.Detalles = new FacturaDetalleVentaBLL(li).Select(new FacturaDetalleFinder { IdFactura = idInvoice });
            string accion = string.Empty;
            if (authorize)
            {
                Settings configuracionEmpresa = new Settings();
                configuracionEmpresa = settBLL.SelectCompany(li.IdCompany);

                if (!automatic || !configuracionEmpresa.AuthorizeAutomaticallySalesInvoicesIgnoreException)
                {
                    ValidateRequiredSerialNumber(idInvoice);
                }

                currentInvoice.Status = '1';

                if (currentInvoice.IdFormaPago > 0)
                    currentInvoice.FechaEstimadaPago = this.CalculatePayDate((DateTime)currentInvoice.FechaAutorizacion, currentInvoice.IdFormaPago);
                accion = "Autorizar";
            }
            else
            {
                currentInvoice.Status = '2';
                accion = "Rechazar";
            }

            this.UpdateInvoiceHeader(currentInvoice, automatic);

            //Evento SalesInvoiceAuthorized
            using (SalesInvoiceAuthorized evento = new SalesInvoiceAuthorized())
            {
                evento.IdSalesInvoice = currentInvoice.IdFactura;
            }

            //Notifications
            SendNotificaction("FV", accion, idInvoice, strPlantilla, arrArchivos, strReporte);
        }



        /// <summary>
        /// Validar que los detalles de facturas tengan el numero de serie capturado
        /// </summary>
        /// <param name="idInvoice">id de la facturta de compra</param>
        private void ValidateRequiredSerialNumber(int idInvoice)
        {
            //Declaración de variables
            IList<FacturaDetalleVenta> lstModelDetails = null;

            //Seleccionar detalles de factura
            lstModelDetails = this.SelectModelsDetails(idInvoice);

            bool validate = false;
            foreach (FacturaDetalleVenta modelDetail in lstModelDetails)
            {
                validate = this.ValidateModelSerialNumbers(modelDetail.IdParte);

                if (validate)
                {
                    foreach (PartModelSerialNumber serie in modelDetail.NumerosSerie)
                        if (serie.SerialNumber.Trim() == string.Empty)
                            throw new SupplyTrackValidationException("1BLL132");
                }
            }
        }

        /// <summary>
        /// Indica si el modelo requiere números de serie obligatorios
        /// </summary>
        /// <param name="idParteModelo">Identificador del modelo</param>
        /// <returns>Retorna true si el modelo requiere números de serie</returns>
        private bool ValidateModelSerialNumbers(int idParteModelo)
        {
            LoginInfo loginInfo = new LoginInfo();
            loginInfo.Culture = culture;
            loginInfo.Login = login;
            loginInfo.IdCompany = idCompany;

            ParteModelo model = new ParteModelo();
            model = new ModeloBLL(loginInfo).Select(idParteModelo);

            return model != null ? model.NumerosSerieObligatorio : false;
        }

        /// <summary>
        /// Calcular la fecha estimada de pago
        /// </summary>
        /// <param name="dateInvoice">Fecha de la factura</param>
        /// <param name="idCatalog">Forma de pago</param>
        /// <returns>Retorna el resultado de la operación</returns>
        private DateTime CalculatePayDate(DateTime dateInvoice, int idCatalog)
        {
            CatPaymentConditionDAL cpcDAL = new CatPaymentConditionDAL();
            CatPaymentCondition cpc = new CatPaymentCondition();
            cpcDAL.Map = this.mapper;

            CatPaymentPeriodDAL cppDA = new CatPaymentPeriodDAL();
            CatPaymentPeriod cpp = new CatPaymentPeriod();
            cppDA.Map = this.mapper;

            try
            {
                mapper.BeginTransaction();
                cpc = cpcDAL.Select(idCatalog, Culture);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:CatPaymentConditionDAL; Method:Select;\n" + e.Message);
            }

            //validar que se selecciono algun registro
            if (cpc != null)
            {
                try
                {
                    mapper.BeginTransaction();
                    cpp = cppDA.Select(cpc.IdPeriod, Culture);
                    mapper.CommitTransaction();
                }
                catch (Exception e)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:CatPaymentPeriodDAL; Method:Select;\n" + e.Message);
                }

                if (cpp != null)
                    dateInvoice = dateInvoice.AddDays(cpp.DaysQuantity);
            }
            return dateInvoice;
        }

        /// <summary>
        /// Actualiza el encabezado de la factura
        /// </summary>
        /// <param name="currentInvoice">Objeto del tipo FacturaVenta con los datos de la factura</param>
        /// <returns>Retorna el identificado del encabezado ingresado</returns>
        private int UpdateInvoiceHeader(FacturaVenta currentInvoice, bool automatic)
        {
            SettingsBLL settBLL = new SettingsBLL(li);
            FacturaVentaDAL invDAL = new FacturaVentaDAL();
            invDAL.Map = this.mapper;
            int result = int.MinValue;

            Settings configuracionEmpresa = new Settings();
            configuracionEmpresa = settBLL.SelectCompany(li.IdCompany);

            if (!automatic || !configuracionEmpresa.AuthorizeAutomaticallySalesInvoicesIgnoreException)

                this.ValidateInvoiceHeader(currentInvoice);

            try
            {
                mapper.BeginTransaction();
                invDAL.Update(currentInvoice);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaCompraDAL; Method:Update;\n" + e.Message);
            }

            if (!currentInvoice.Activo)
            {
                try
                {
                    mapper.BeginTransaction();
                    invDAL.LogicalDelete(currentInvoice.IdFactura);
                    mapper.CommitTransaction();
                }
                catch (Exception e)
                {
                    mapper.RollBackTransaction();
                    throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaVentaDAL; Method:LogicalDelete;\n" + e.Message);
                }
            }

            result = currentInvoice.IdFactura;

            return result;
        }
        #endregion

        #region PROCESOS CON ORDENES DE VENTA

        /// <summary>
        /// Insertar las ordenes de venta a partir de una factura
        /// </summary>
        /// <param name="idInvoice">Identificador de la factura</param>
        /// <param name="orderNumber">Número de orden</param>
        /// <returns></returns>
        public int InsertSaleOrderFromInvoice(int idInvoice, string orderNumber, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            // Declaración de variables
            FacturaVentaDAL invDAL = new FacturaVentaDAL();
            invDAL.Map = this.mapper;
            FacturaVenta invoice = new FacturaVenta();
            OrdenVenta saleOrder = new OrdenVenta();
            IList<FacturaDetalleVenta> lstInvoiceDetails = null;
            int idSaleOrder = 0;

            try
            {
                mapper.BeginTransaction();
                invoice = invDAL.Select(idInvoice);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaVentaDAL; Method:Select;\n" + e.Message);
            }

            // Valida que no exista una orden con el mismo número
            this.SaleOrderExist(orderNumber, invoice.IdCliente);

            // Llenado de Modelos Detalle
            invoice.Detalles = this.SelectModelsDetails(idInvoice);

            // Ingresar los Detalles de la orden de venta
            if (invoice.Detalles != null && invoice.Detalles.Count > 0)
            {
                // Selecciona los detalles de factura que no están vinculados en orden de compra
                lstInvoiceDetails = this.SelectInvoiceDetailWithoutOrderDetails(invoice.Detalles);

                if (lstInvoiceDetails.Count == 0)
                {
                    throw new SupplyTrackValidationException("1BLL0009"); //No existen detalles a insertar
                }

                // Pasa datos de encabezado factura al encabezado orden de venta
                this.CopyHeaderToSaleOrderFromInvoice(saleOrder, invoice, orderNumber);
                // Ingreso del encabezado de orden de venta
                idSaleOrder = this.InsertSaleOrderHeader(saleOrder);
                // Ingreso de detalles de ordenes de venta
                this.InsertSaleOrdersDetails(idSaleOrder, lstInvoiceDetails);


                //Evento SalesOrderCreatedFromInvoice
                using (SalesOrderCreatedFromInvoice evento = new SalesOrderCreatedFromInvoice())
                {
                    evento.IdSalesOrder = (int)idSaleOrder;
                }
            }
            else
            {
                throw new SupplyTrackValidationException("1BLL0008"); //Detalles vacios o nulos
            }

            return idSaleOrder;
        }

        /// <summary>
        /// Si en una factura se cambia el número de orden de venta
        /// actualiza en detalle de factura y los detalles de orden
        /// </summary>
        /// <param name="idFactura">id de la factura de compra</param>
        public void UpdateSaleOrderFromInvoice(int idFactura)
        {
            //Declaracion de variables
            IList<OrdenVenta> lstSaleOrders = null;
            OrdenVentaDAL ovDAL = new OrdenVentaDAL();
            OrdenFinder ovFinder = new OrdenFinder();

            ovFinder.IdFactura = idFactura;
            lstSaleOrders = ovDAL.Select(ovFinder);

            if (lstSaleOrders.Count > 0)
            {
                FacturaVentaDAL facDAL;
                FacturaVenta facCurrent;
                OrdenVenta svCurrent;

                foreach (OrdenVenta so in lstSaleOrders)
                {
                    facDAL = new FacturaVentaDAL();
                    facCurrent = new FacturaVenta();
                    svCurrent = new OrdenVenta();

                    facCurrent = facDAL.Select(idFactura);
                    svCurrent = ovDAL.Select(so.IdOrden);

                    if (svCurrent.ModoCreacion.Equals("F")) //si la orden se creo desde una factura
                    {
                        svCurrent.Activo = facCurrent.Activo;
                        svCurrent.FechaCreacion = facCurrent.FechaFactura;
                        svCurrent.FechaEntrega = facCurrent.FechaFactura;
                        svCurrent.IdCompania = facCurrent.IdCompania;
                        svCurrent.IdFormaPago = facCurrent.IdFormaPago;
                        svCurrent.IdIncoterm = facCurrent.IdIncoterm;
                        svCurrent.IdMoneda = facCurrent.IdMoneda;
                        svCurrent.IdOrden = so.IdOrden;
                        svCurrent.IdProveedor = facCurrent.IdProveedor;
                        svCurrent.IdUbicacion = facCurrent.IdUbicacion;
                        svCurrent.IdUbicacionCompania = facCurrent.IdUbicacionCompania;
                        svCurrent.IdProveedor = facCurrent.IdProveedor;
                        svCurrent.IdUbicacionProveedor = facCurrent.IdUbicacionProveedor;
                        svCurrent.Login = facCurrent.Login;
                        svCurrent.Observaciones = facCurrent.Observaciones;
                        svCurrent.Tipo = facCurrent.Tipo.ToString();
                        svCurrent.TipoOrden = 'C';

                        ovDAL.UpdateSalesOrder(svCurrent);
                    }
                }
            }
        }

        /// <summary>
        /// Insertar un RelRetentionDAL
        /// </summary>
        /// <param name="retention"></param>
        /// <returns></returns>
        private int InsertRelRetentionInvoiceDAL(RelRetentionInvoice retention)
        {
            RelRetentionInvoiceDAL retentionDAL = new RelRetentionInvoiceDAL();
            retentionDAL.Map = mapper;
            return retentionDAL.Insert(retention);

        }

        /// <summary>
        /// Seleccionar las relaciones de impuesto retenido vs IVA
        /// </summary>
        /// <param name="retentionsFinder"></param>
        /// <returns></returns>
        private IList<RelRetentionInvoice> SelectRelRetentionInvoiceDAL(RelFinder retentionsFinder)
        {
            RelRetentionInvoiceDAL retentionDAL = new RelRetentionInvoiceDAL();
            retentionDAL.Map = mapper;
            return retentionDAL.Select(retentionsFinder);
        }

        /// <summary>
        /// Actualizar las relaciones de impuesto retenido vs IVA
        /// </summary>
        /// <param name="currentRetention"></param>
        private void UpdateRelRetentionInvoiceDAL(RelRetentionInvoice currentRetention)
        {
            RelRetentionInvoiceDAL retentionDAL = new RelRetentionInvoiceDAL();
            retentionDAL.Map = mapper;
            retentionDAL.Update(currentRetention);
        }

        /// <summary>
        /// Eliminar una impuesto retenido y que tenga una relación con IVa física
        /// </summary>
        /// <param name="idRelRetentionInvoice"></param>
        private void DeleteRelRetentionInvoiceDAL(int idRelRetentionInvoice)
        {
            RelRetentionInvoiceDAL retentionDAL = new RelRetentionInvoiceDAL();
            retentionDAL.Map = mapper;
            retentionDAL.PhysicalDelete(idRelRetentionInvoice);
        }

        /// <summary>
        /// Busca si existe una orden de venta con el número de orden ingresado
        /// </summary>
        /// <param name="orderNumber">Número de orden</param>
        /// <param name="idEntidad">Identificador de la entidad (proveedor o cliente)</param>
        private void SaleOrderExist(string orderNumber, int idEntidad)
        {
            //Declaracion de variables
            IList<OrdenVenta> lstSaleOrders = null;
            OrdenVentaDAL ovDAL = new OrdenVentaDAL();
            ovDAL.Map = this.mapper;
            OrdenFinder ovFinder = new OrdenFinder();

            ovFinder.IdCompania = this.idCompany;
            ovFinder.NumeroOrden = orderNumber;

            try
            {
                mapper.BeginTransaction();
                lstSaleOrders = ovDAL.Select(ovFinder);
                mapper.CommitTransaction();

            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:ordenVentaDAL; Method:Select;\n" + e.Message);
            }


            //Si existen mas de una orden activa
            if (lstSaleOrders.Count > 1)
            {
                throw new SupplyTrackValidationException("1BLL0005");
            }
            else //Si ya existe la orden
            if (lstSaleOrders.Count == 1)
            {
                throw new SupplyTrackValidationException("1BLL0006");
            }
        }

        /// <summary>
        /// Obtener los detalles de una factura para los cuales
        /// aun no se ingresan detalles en la orden de compra.
        /// </summary>
        /// <param name="lstInvoiceDetails">Detalles de la factura</param>
        /// <returns>Retorna los detalles que aún no tienen detalle de orden</returns>
        private IList<FacturaDetalleVenta> SelectInvoiceDetailWithoutOrderDetails(IList<FacturaDetalleVenta> lstInvoiceDetails)
        {
            //Declaracion de variables
            IList<FacturaDetalleOrdenDetalle> lstRelDFOD = null;
            IList<FacturaDetalleVenta> lstInvoiceDetailWODetails = new List<FacturaDetalleVenta>();

            int idDetailPurchaseOrderDetail = -1;

            if (lstInvoiceDetails != null && lstInvoiceDetails.Count > 0)
            {
                foreach (FacturaDetalleVenta fd in lstInvoiceDetails)
                {
                    lstRelDFOD = this.SelectRelationsSaleDetailsOrdersDetails(fd.IdDetalleFactura, idDetailPurchaseOrderDetail);

                    if (lstRelDFOD.Count == 0)
                        lstInvoiceDetailWODetails.Add(fd);
                }
            }

            return lstInvoiceDetailWODetails;
        }

        #endregion

        #region Funcionalidad Facturas de ultimo momento (Crear facturas desde facturas)
        /// <summary>
        /// Seleccionar la última factura cancelada para crear una nueva factura
        /// </summary>
        /// <param name="login"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public FacturaVenta SelectLastInvoice(string login, char type)
        {
            //Declaracion de variables
            IList<FacturaVenta> lstInvoices = new List<FacturaVenta>();
            FacturaFinder finder = new FacturaFinder();
            FacturaVentaDAL currentDAL = new FacturaVentaDAL();

            finder.LastInvoice = true;
            finder.Login = login;
            finder.Tipo = type;
            currentDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                lstInvoices = currentDAL.Select(finder);
                mapper.CommitTransaction();

            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:FacturaVentaDAL; Method:Select;\n" + e.Message);
            }
            FacturaVenta invoice = new FacturaVenta();
            if (lstInvoices.Count > 0)
            {
                invoice = lstInvoices[0];
            }

            return invoice;
        }

        /// <summary>
        /// Insertar una entrada misma de la ultima factura
        /// </summary>
        /// <param name="invoice">Información de la factura encabezado</param>
        /// <param name="lstRelatiosnInvoiceDetailPurchaseOrderDetail">Información de los detalles</param>
        /// <returns>Retorna el resultado la operación</returns>
        public int InsertSameInvoice(FacturaVenta invoice, IList<FacturaDetalleOrdenDetalle> lstRelatiosnInvoiceDetailPurchaseOrderDetail, string strPlantilla, string[] arrArchivos, string[] strReporte)
        {
            //Declaracion de variables
            int idInvoice = 0;
            FacturaDetalleOrdenDetalle record = new FacturaDetalleOrdenDetalle();
            FacturaDetalleVenta modelDetail = new FacturaDetalleVenta();
            FacturaDetalleVentaDAL fdDAL = new FacturaDetalleVentaDAL();
            fdDAL.Map = mapper;

            //DETALLES DE SERVICIO
            InvoiceServiceDetail serviceDetail = new InvoiceServiceDetail();
            InvoiceServiceDetailDAL invoiceservicedetailDAL = new InvoiceServiceDetailDAL();
            invoiceservicedetailDAL.Map = mapper;

            //Insertar el encabezado de la factura
            idInvoice = InsertInvoice(invoice);
            invoice.IdFactura = idInvoice;

            //Ingresar los detalles
            if (invoice.Detalles != null && invoice.Detalles.Count > 0)
            {
                foreach (FacturaDetalleVenta fd in invoice.Detalles)
                {
                    IList<FacturaDetalleOrdenDetalle> lstDFOD = new List<FacturaDetalleOrdenDetalle>();

                    foreach (FacturaDetalleOrdenDetalle fdod in lstRelatiosnInvoiceDetailPurchaseOrderDetail)
                    {
                        if (fd.IdDetalleFactura == fdod.IdDetalleFactura)
                        {
                            fdod.IdDetalleFactura = -1;
                            lstDFOD.Add(fdod);
                        }
                    }

                    if (lstDFOD != null && lstDFOD.Count > 0)
                    {
                        this.FillModelsDetailFields(modelDetail, lstDFOD[0], idInvoice, string.Empty);

                        modelDetail.Item = -1;
                        modelDetail.IdFactura = idInvoice;
                        modelDetail.IdDetalleFactura = -1;
                        modelDetail.PrecioUnitario = fd.PrecioUnitario;
                        modelDetail.CantidadUMC = lstDFOD[0].Cantidad;
                        modelDetail.Impuestos = SelectLocationTaxs(invoice.IdUbicacionProveedor, invoice.IdUbicacionCliente, invoice);

                        this.ValidateQuantitys(modelDetail, lstDFOD);
                        this.InsertModelsDetails(modelDetail, lstDFOD);
                    }
                    else
                    {
                        throw new SupplyTrackValidationException("1BLL0048");
                    }
                }
            }

            //Ingresar los detealles de los servicios
            if (invoice.DetallesServicios != null && invoice.DetallesServicios.Count > 0)
            {
                foreach (FacturaDetalleServicio fds in invoice.DetallesServicios)
                {
                    serviceDetail = (InvoiceServiceDetail)fds;

                    try
                    {
                        mapper.BeginTransaction();
                        serviceDetail = invoiceservicedetailDAL.Select(serviceDetail.IdInvoiceServiceDetail);
                        mapper.CommitTransaction();

                    }
                    catch (Exception e)
                    {
                        mapper.RollBackTransaction();
                        throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + e.Message);
                    }

                    serviceDetail.IdInvoice = idInvoice;
                    serviceDetail.IdInvoiceServiceDetail = -1;
                    serviceDetail.UnitaryPrice = fds.UnitaryPrice;
                    serviceDetail.Quantity = fds.Quantity;
                    serviceDetail.Comments = fds.Comments;
                    serviceDetail.Taxes = SelectLocationTaxsServiceDetail(fds.IdInvoiceServiceDetail);

                    InsertServicesDetail(serviceDetail);
                }
            }

            //Calcular los totales de la factura de venta
            CalculateInvoice(invoice);

            return idInvoice;
        }

        #endregion

        #region ORDENES DE VENTA

        /// <summary>
        /// Copiar los datos del encabezado de la factura a la orden de venta
        /// </summary>
        /// <param name="saleOrder">Orden de venta destino</param>
        /// <param name="invoiceSource">Factura origen</param>
        /// <param name="orderNumber">Número de orden</param>
        private void CopyHeaderToSaleOrderFromInvoice(OrdenVenta saleOrder, FacturaVenta invoiceSource, string orderNumber)
        {
            // Datos fijos:
            saleOrder.Activo = invoiceSource.Activo;
            saleOrder.FechaCreacion = invoiceSource.FechaFactura;
            saleOrder.FechaEntrega = invoiceSource.FechaFactura;
            saleOrder.IdCompania = invoiceSource.IdCompania;
            saleOrder.IdFormaPago = invoiceSource.IdFormaPago;
            saleOrder.IdIncoterm = invoiceSource.IdIncoterm;
            saleOrder.IdMoneda = invoiceSource.IdMoneda;
            saleOrder.IdOrden = int.MinValue;
            saleOrder.IdProveedor = invoiceSource.IdProveedor;
            saleOrder.IdUbicacion = invoiceSource.IdUbicacion;
            saleOrder.IdUbicacionCompania = invoiceSource.IdUbicacionCompania;
            saleOrder.IdProveedor = invoiceSource.IdProveedor;
            saleOrder.IdUbicacionProveedor = invoiceSource.IdUbicacionProveedor;
            saleOrder.Login = invoiceSource.Login;
            saleOrder.ModoCreacion = invoiceSource.ModoCreacion.ToString();
            saleOrder.NumeroOrden = orderNumber;
            saleOrder.NumeroOrdenProvisional = orderNumber;
            saleOrder.Observaciones = invoiceSource.Observaciones;
            saleOrder.Tipo = invoiceSource.Tipo.ToString();
            saleOrder.TipoOrden = 'C';
        }

        /// <summary>
        /// Insertar el encabezado de la orden de venta a partir de una factura
        /// </summary>
        /// <param name="saleOrder">Modelo a insertar</param>
        /// <returns>Retorna el identificador de la orden de venta</returns>
        private int InsertSaleOrderHeader(OrdenVenta saleOrder)
        {
            //Declaracion de variables
            int idOV = 0;
            OrdenVentaDAL ovDAL = new OrdenVentaDAL();
            ovDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                idOV = ovDAL.Insert(saleOrder);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:OrdenVentaDAL; Method:Insert;\n" + e.Message);
            }

            return idOV;
        }

        /// <summary>
        /// Insertar todos los detalles de la orden de venta
        /// </summary>
        /// <param name="idOrderPurchase">Id de la orden</param>
        /// <param name="lstInvoiceDetails">Lista de detalles de facturas</param>
        private void InsertSaleOrdersDetails(int idOrderPurchase, IList<FacturaDetalleVenta> lstInvoiceDetails)
        {
            //Declaracion de variables
            int idOrderDetail = 0;
            OrdenDetalle odDetail = new OrdenDetalle();
            ReleaseDetail currentReleaseDetail = new ReleaseDetail();
            ReleaseDetailFinder rdFinder = new ReleaseDetailFinder();
            int idReleaseDetail = -1;
            IList<ReleaseDetail> lstReleaseDetails = new List<ReleaseDetail>();

            if (lstInvoiceDetails != null && lstInvoiceDetails.Count > 0)
            {
                foreach (FacturaDetalleVenta fd in lstInvoiceDetails)
                {
                    this.FillSaleOrderDetailFields(idOrderPurchase, odDetail, fd);
                    idOrderDetail = this.InsertSaleOrderDetail(odDetail);

                    odDetail.IdPartesXOrdenCompra = idOrderDetail;
                    rdFinder.IdOrderDetail = odDetail.IdPartesXOrdenCompra;
                    lstReleaseDetails = this.SelectReleaseDetail(rdFinder);

                    idReleaseDetail = lstReleaseDetails.Count > 0 ? lstReleaseDetails[0].IdReleaseDetail : -1;

                    this.InsertRelationSaleOrderDetail(fd.IdDetalleFactura, odDetail.IdPartesXOrdenCompra, odDetail.CantidadUMP, idReleaseDetail, -1);
                }
            }
        }

        /// <summary>
        /// Llenar los datos del detalle de factura hacia el detalle de orden
        /// </summary>
        /// <param name="idOrder">Id de la orden</param>
        /// <param name="odDestin">Clase de detalle de orden de venta</param>
        /// <param name="dcSource">Clase de detalle factura</param>
        private void FillSaleOrderDetailFields(int idOrder, OrdenDetalle odDestin, FacturaDetalleVenta dcSource)
        {
            odDestin.IdOrden = idOrder;
            odDestin.CantidadOrden = dcSource.CantidadUMP;
            odDestin.CantidadUMC = dcSource.CantidadUMC;
            odDestin.CantidadUMP = dcSource.CantidadUMP;
            odDestin.Descripcion = dcSource.Descripcion;
            odDestin.IdParte = dcSource.IdParte;
            odDestin.IdUMC = dcSource.IdUMC;
            odDestin.IdUMP = dcSource.IdUMP;
            odDestin.Item = dcSource.Item;
            odDestin.PrecioUnitario = dcSource.PrecioUnitario;
        }

        /// <summary>
        /// Insertar un detalle de orden de venta
        /// </summary>
        /// <param name="orderDetail">Modelo a insertar</param>
        /// <returns>Retorna el identificador del detalle de orden insertado</returns>
        private int InsertSaleOrderDetail(OrdenDetalle orderDetail)
        {
            OrdenDetalleDAL odDAL = new OrdenDetalleDAL();
            odDAL.Map = mapper;
            int idOD = 0;

            try
            {
                mapper.BeginTransaction();
                idOD = odDAL.Insert(orderDetail);
                mapper.CommitTransaction();
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:FacturasVentaBLL.cs; Class:ordenDetalleDAL; Method:Insert;\n" + e.Message);
            }

            return idOD;
        }

        #endregion

        #region MODELOS

        /// <summary>
        /// Agregar un nuevo modelo a partir de un detalle de una orden de venta.
        /// </summary>
        /// <param name="invoiceModelDetail">Objeto de tipo FacturaDetalleVenta con los datos de la factura y del modelo</param>
        /// <param name="relationsInvoiceDetailSaleOrderDetail">Objeto de tipo FacturaDetalleOrdenDetalle con los datos de la relación de los detalles</param>
        /// <param name="idInvoice">Es el identificador de la factura</param>
        /// <returns>Retorna la operación realizada</returns>
        public int InsertModelDetailFromSaleOrderDetail(FacturaDetalleVenta invoiceModelDetail,
                                                        FacturaDetalleOrdenDetalle relationsInvoiceDetailSaleOrderDetail,
                                                        int idInvoice, string SupplierUMC)
        {
            //Declaracion de variables
            IList<FacturaDetalleOrdenDetalle> lstModelsXDetailsSaleOrders = new List<FacturaDetalleOrdenDetalle>();
            lstModelsXDetailsSaleOrders.Add(relationsInvoiceDetailSaleOrderDetail);


            //llenado rapido de el detale de factura desde dfdod
            this.FillModelsDetailFields(invoiceModelDetail, relationsInvoiceDetailSaleOrderDetail, idInvoice, SupplierUMC);

            //VALIDACIONES
            this.ValidateQuantitys(invoiceModelDetail, lstModelsXDetailsSaleOrders);
            this.ValidateModelDetailFields(invoiceModelDetail);

            //INSERTAR LOS REGISTROS
            //Insercion del detalle de factura
            invoiceModelDetail.IdDetalleFactura = this.InsertInvoiceDetail(invoiceModelDetail, relationsInvoiceDetailSaleOrderDetail);

            //Insercion de la relacion del detalle de factura con el
            //detalle de orden de venta
            this.InsertRelationSaleOrdersDetails(invoiceModelDetail.IdDetalleFactura, lstModelsXDetailsSaleOrders);

            //Ingresar los impuestos
            this.InsertRelationTaxs(invoiceModelDetail.Impuestos, invoiceModelDetail.IdDetalleFactura, false);

            //Insertar el numero de serie
            this.InsertUpdateSerialNumber(invoiceModelDetail.NumerosSerie, invoiceModelDetail.IdDetalleFactura);

            //calcular los importes de los detalles de factura
            this.CalculateModelDetail(invoiceModelDetail.IdDetalleFactura);

            //calcular los importes de la factura en general
            this.CalculateInvoice(invoiceModelDetail.IdFactura);


            if (relationsInvoiceDetailSaleOrderDetail.IdMaxMinEvent > 0)
            {
                MaxMinEvent maxminEvent = this.SelectMaxMinEvent(relationsInvoiceDetailSaleOrderDetail.IdMaxMinEvent);
                maxminEvent.Status = 'C';
                this.UpdateMaxMinEvent(maxminEvent);
            }


            OrdenDetalleBLL orderDetailBLL = new OrdenDetalleBLL(this.li);
            OrdenDetalle saleOrderDetail = orderDetailBLL.Select(relationsInvoiceDetailSaleOrderDetail.IdPartesXOrdenCompra);

            //Evento SalesInvoicePartUnitaryPriceDifferentToOrder
            if (invoiceModelDetail.PrecioUnitario != saleOrderDetail.PrecioUnitario)
            {
                using (SalesInvoicePartUnitaryPriceDifferentToOrder evento = new SalesInvoicePartUnitaryPriceDifferentToOrder())
                {
                    evento.IdSalesInvoiceDetail = invoiceModelDetail.IdDetalleFactura;
                    evento.IdSalesOrderDetail = saleOrderDetail.IdPartesXOrdenCompra;
                }
            }

            //Evento SalesInvoiceWithoutReleaseEvent
            if (relationsInvoiceDetailSaleOrderDetail.IdReleaseDetail < 0)
            {
                using (SalesInvoiceWithoutReleaseEvent evento = new SalesInvoiceWithoutReleaseEvent())
                {
                    evento.IdSalesInvoiceDetail = invoiceModelDetail.IdDetalleFactura;
                }
            }

            return invoiceModelDetail.IdDetalleFactura;
        }

        /// <summary>
        /// Actualizar un detalle de factura desde una orden de venta.
        /// </summary>
        /// <param name="invoiceModelDetail">Información de la factura detalle</param>
        /// <param name="relationsInvoiceDetailSaleOrderDetail">Información de la relación de los detalles</param>
        /// <param name="idInvoice">Indetificador de la factura</param>
        public void UpdateModelDetailFromSaleOrderDetail(FacturaDetalleVenta invoiceModelDetail, FacturaDetalleOrdenDetalle relationsInvoiceDetailSaleOrderDetail,
                                                            int idInvoice)
        {
            //Declaracion de variables
            IList<FacturaDetalleOrdenDetalle> lstModelsXDetailsSaleOrders = new List<FacturaDetalleOrdenDetalle>();
            FacturaDetalleVenta dpCurrent = new FacturaDetalleVenta();
            lstModelsXDetailsSaleOrders.Add(relationsInvoiceDetailSaleOrderDetail);

            // Validación de que la cantidad de ingreso no sea mayor a la cantidad de orden
            this.ValidateQuantitys(invoiceModelDetail, lstModelsXDetailsSaleOrders);
            // Validar la información introducida
            this.ValidateModelDetailFields(invoiceModelDetail);

            //Actualizar el registro
            this.UpdateInvoiceDetailDAL(invoiceModelDetail);
            this.UpdateFacturaDetalleOrdenDetalleDAL(relationsInvoiceDetailSaleOrderDetail);

            //calcular los importes
            CalculateModelDetail(invoiceModelDetail.IdDetalleFactura);
            CalculateInvoice(idInvoice);

            if (relationsInvoiceDetailSaleOrderDetail.IdMaxMinEvent > 0)
            {
                MaxMinEvent maxminEvent = this.SelectMaxMinEvent(relationsInvoiceDetailSaleOrderDetail.IdMaxMinEvent);
                maxminEvent.Status = 'C';
                this.UpdateMaxMinEvent(maxminEvent);
            }

        }


        /// <summary>
        /// Eliminar factura y todos los registros relacionados
        /// </summary>
        /// <param name="idInvoice">id de la factura</param>
        public void DeleteInvoiceAndRelated(int idInvoice)
        {
            FacturaVentaDAL iDAL = new FacturaVentaDAL();
            iDAL.Map = this.mapper;
            Factura invoice = new Factura();
            invoice.IdFactura = idInvoice;
            iDAL.DeleteInvoiceAndRelated(invoice);
        }



        /// <summary>
        /// Seleccionar el detalle de factura que genero el evento MaxMin
        /// </summary>
        /// <param name="idMaxMinEvent">Id del evento MaxMin</param>
        /// <returns>Retorna un evento MaxMin devuelto por la base de datos</returns>
        public MaxMinEvent SelectMaxMinEvent(int idMaxMinEvent)
        {
            try
            {
                MaxMinEventDAL eventMaxMinDAL = new MaxMinEventDAL();
                eventMaxMinDAL.Map = this.mapper;
                return eventMaxMinDAL.Select(idMaxMinEvent);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaVentaBLL; Class: MaxMinEventDAL; Method: Select; " + e.Message);
            }
        }


        /// <summary>
        /// Metodo para actualizar MaxMinEvent
        /// </summary>
        /// <param name="maxminEvent"></param>
        public void UpdateMaxMinEvent(MaxMinEvent maxminEvent)
        {
            try
            {
                MaxMinEventDAL eventMaxMinDAL = new MaxMinEventDAL();
                eventMaxMinDAL.Map = this.mapper;
                eventMaxMinDAL.Update(maxminEvent);
            }
            catch (Exception e)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaVentaBLL; Class: MaxMinEventDAL; Method: Update; " + e.Message);
            }
        }
        #endregion
    }
}
