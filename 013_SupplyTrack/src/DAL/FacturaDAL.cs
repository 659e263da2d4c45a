using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase de acceso a datos para la Entidad 'Factura'.
    /// </summary>
    public class FacturaDAL : GenericDAL<Factura, int, FacturaFinder>
    {

        #region Constructores

        /// <summary>
        /// Constructor predeterminado de la clase 'FacturaDAL'.
        /// </summary>
        public FacturaDAL()
        {
            // Establecer los nombre específicos de la entidad
            // que seran usados en el mapa de mapéo iBatis.
            selectString = "SelectFacturaCargoRelease";
            selectObjectString = "SelectObjectFactura";
            updateString = "UpdateObjectFactura";
            selectAsCatalogue = "SelectInvoiceAsCatalogue";
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Seleccionar una lista de "Facturas" de acuerdo a los criterios del objeto "FacturaFinder".
        /// </summary>
        public override IList<Factura> Select(FacturaFinder param)
        {
            //Solo las facturas tienen problemas con el statement select, por 
            //lo tanto sera necesario apuntar al que corresponda dependiendo de
            //los parametros que se le pasen.
            string selector = string.Empty;

            #region Instanciacion, y asignación del SqlMapper.

            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            #endregion

            selector = "SelectFacturaCargoRelease";
            if (!param.IdCargoRelease.Equals(-1) && !param.IdPackingList.Equals(-1)) selector = "SelectFacturaReShipped";

            if (!param.IdProveedor.Equals(-1) || !param.IdTransportSupplier.Equals(-1)) selector = "SelectFacturaBL";

            if (param.SelectInvoiceOnly || param.IdDocumentoTransporte > 0 || param.IdPedimento > 0) selector = "SelectFactura";
            
            if (param.LastDelivery != null) selector = "SelectFacturaLastDelivery";
            
            return mapper.QueryForList<Factura>(selector, param);
        }

        /// <summary>
        /// Seleccionar la cantidad de facturas registradas en la base de datos.
        /// </summary>
        public int SelectCountFacturas()
        {
            int totalRegistros = 0;

            #region Instanciacion, y asignación del SqlMapper.

            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            //Utilizar los datos del finder no es necesario ya
            //que la query no acepta parametros.
            FacturaFinder param = new FacturaFinder();

            totalRegistros = mapper.QueryForList<Factura>("SelectFacturaCount", param).Count;

            return totalRegistros;
        }

        public void UpdateFacturaInsurance(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateObjectFacturaInsurance", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Factura), invoice);
        }

        #endregion

        public void UpdateTransitControlNumber(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateTransitControlNo", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Factura), invoice);
        }

        public void AddTransitNumberControl(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("TransitNumberControl", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Factura), invoice);
        }

        public Factura SelectfacturaByNumber(string number)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (Factura)mapper.QueryForObject("SelectFacturaByNumber", number);
        }

        public Factura SelectfacturaById(int idInvoice)
        {
            ISqlMapper mapper = null;
            mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (Factura)mapper.QueryForObject("SelectFacturaById", idInvoice);
        }

        /// <summary>
        /// Seleccionar una lsita de facturas de acuerdo a un determinado número
        /// de factura, y dependiendo de la plata, que puede ser un Cliente o un Proveedor.
        /// </summary>
        public IList<Factura> SelectFacturaByNumberAndSupplierId(FacturaFinder finder)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Factura>("SelectFacturaByNumberAndSupplierId", finder);
        }

        /// <summary>
        /// Seleccionar las diferencias de precios que se tienen en los detalles de factura para
        /// una determinada factura, que es otorgada en "idInvoice".
        /// </summary>
        public IList<FacturaDetalle> SelectInvoicePriceDifference(int idInvoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<FacturaDetalle>("SelectPriceDifference", idInvoice);
        }



        /// <summary>
        /// Seleccionar las diferencias de precios que se tienen en los detalles de factura de Servicios para
        /// una determinada factura, que es otorgada en "idInvoice".
        /// </summary>
        public IList<FacturaDetalle> SelectInvoiceServicePriceDifference(int idInvoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<FacturaDetalle>("SelectServicePriceDifference", idInvoice);
        }

        public bool AreSupplierAndCustomerInSameCountry(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return (mapper.QueryForObject<int>("AreSupplierAndCustomerInSameCountry", finder).Equals(1)) ? true : false;
        }

        /// <summary>
        /// Selecionar las facturas existentes de acuerdo al número de factura
        /// para el el objeto "finder" pasado como parámetro.
        /// </summary>
        public IList<Factura> SelectInvoiceXNumber(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectInvoiceXNumber", finder);
        }

        /// <summary>
        /// Actualizar la fecha de pagao de la factura.
        /// </summary>
        public void UpdatePaymentDate(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdatePaymentDate", invoice);
        }

        /// <summary>
        /// Selecciona la factura de acuerdo a su numero y a la compañia qie se le ha otorgado.
        /// </summary>
        public Factura SelectFacturaByNumberCompanyId(FacturaFinder param)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (Factura)mapper.QueryForObject("SelectFacturaByNumberCompanyId", param);
        }

        /// <summary>
        /// Selecciona la factura de acuerdo al número, a la compañia y a la planta 
        /// a la que se le ha otorgado.
        /// </summary>
        public Factura SelectFacturaByUniqueKey(FacturaFinder param)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (Factura)mapper.QueryForObject("SelectFacturaByUniqueKey", param);
        }

        /// <summary>
        /// Selecciona la suma total de los importes de los detalles
        /// correspondientes a la factura.
        /// </summary>
        /// <param name="idInvoice">Identificación de la factura a la que pertenecen los detalles.</param>
        public decimal SelectTotalValueFromDetails(int idInvoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<decimal>("SelectTotalValueFromDetails", idInvoice);
        }

        /// <summary>
        /// Actualiza el monto total y los porcentajes de Anticipo e Incremental en la tabla de
        /// FACTURA
        /// </summary>
        /// <param name="invoice">Objeto de tipo Factura.</param>
        public void UpdateInvoiceAmounts(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateInvoiceAmounts", invoice);
        }

        /// <summary>
        /// Seleccionar la lista de años disponbiles en facturación, y estos corresponden a
        /// los años de acuerdo a la fecha de pago de la factura.
        /// </summary>
        public IList<DateTime?> SelectYearsOfBilling(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<DateTime?>("SelectYearsOfBilling", finder);
        }

        public Factura SelectPedimentoFactura(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<Factura>("SelectPedimentoFactura", idFactura);
        }

        /// <summary>
        /// Selecciona las facturas asociadas a un pedimento por el id de nomina o el id de pedimento
        /// </summary>
        /// <param name="finder">Objecto Factura Finder</param>
        /// <returns>Devuelve una lista de facturas</returns>
        public IList<Factura> SelectByFinder(FacturaFinder finder)
        {
            return this.Map.QueryForList<Factura>("SelectByFinder", finder);
        }

        public IList<Factura> SelectInvoicesToDischarge(FacturaFinder finder)
        {
            return this.Map.QueryForList<Factura>("SelectInvoicesToDischarge", finder);
        }

        public void UpdateInvoiceFinalDestinationType(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateInvoiceFinalDestinationType", invoice);
        }

        /// <summary>
        /// Obtiene el número de factura de remesa para el Web Service.
        /// </summary>
        /// <param name="p_objFacturaFinder">Finder para los parámetros de búsqueda para Web Services.</param>
        public IList<ObjectWS> GetNumberFacturaRemesaWS(FacturaFinder p_objFacturaFinder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("GetNumberFacturaRemesaWS", p_objFacturaFinder);
        }

        public void RollBackInvoiceDetailQuantityNULL(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion
            mapper.Update("RollBackInvoiceDetailQuantityNULL", idFactura);
        }

        public IList<Factura> SelectFacturasByIdShippingNotice(int p_idShippingNotice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectFacturasByIdShippingNotice", p_idShippingNotice);
        }

        public int UpdateCoveReqQty(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion
            return mapper.Update("UpdateCoveReqQty", invoice);
        }

        /// <summary>
        /// Determina si la factura se encuentra relacionada a documentos.
        /// </summary>
        public bool IsRelatedToDocument(int p_IdInvoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("IsRelatedToDocument", p_IdInvoice);
        }

        public bool IsRelatedToDocumentByDetail(int p_IdInvoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("IsRelatedToDocumentByDetail", p_IdInvoice);
        }

        public IList<Factura> CreateInvoicesFromCargoRelease(Factura param)
        {
            return this.Map.QueryForList<Factura>("CreateInvoicesFromCargoRelease", param);
        }

        public IList<Factura> IsCOVE(FacturaFinder param)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("IsCOVE", param);
        }

        public Factura SelectFacturaByIdDetalleFactura(int idDetalleFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<Factura>("SelectFacturaByIdDetalleFactura", idDetalleFactura);
        }

        public void UpdateTipoCambio(Factura factura)
        {
            IBatisNet.DataMapper.Mapper.Instance().Update("UpdateTipoCambio", factura);
        }

        public Factura SelectPedimentoFacturaAll(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<Factura>("SelectPedimentoFacturaAll", idFactura);
        }

        public bool IsRelatedToPedimento(int idInvoiceDetail)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("IsRelatedToPedimento", idInvoiceDetail);
        }

        public IList<FacturaDetalle> SelectInvoicesForCOVE(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<FacturaDetalle>("SelectInvoicesForCOVE", finder);
        }

        #region Carga Masiva

        /// <summary>
        /// Selecciona las relaciones de facturas a pedimento para carga masiva
        /// </summary>
        public IList<DataMassLoading_RelInvoicesToPedimento> SelectDataMassLoading_RelInvoicesToPedimento(DataMassLoading_RelInvoicesToPedimento obj)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = Mapper.Instance();
            #endregion

            return this.Map.QueryForList<DataMassLoading_RelInvoicesToPedimento>("SelectDataMassLoading_RelInvoicesToPedimento", obj);
        }

        /// <summary>
        /// Actualiza las relaciones de facturas a pedimento para carga masiva
        /// </summary>
        public void UpdateDataMassLoading_RelInvoicesToPedimento(DataMassLoading_RelInvoicesToPedimento param)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = Mapper.Instance();
            #endregion

            mapper.Update("UpdateDataMassLoading_RelInvoicesToPedimento", param);
        }

        public DataMassLoading_RelInvoicesToPedimento SelectProcessedRecord_RelInvoicesToPedimento(DataMassLoading_RelInvoicesToPedimento obj)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = Mapper.Instance();
            #endregion

            return this.Map.QueryForObject<DataMassLoading_RelInvoicesToPedimento>("SelectProcessedRecord_RelInvoicesToPedimento", obj);
        }

        /// <summary>
        /// Selecciona las facturas con esos detalles
        /// </summary>
        /// <returns>Lista de facturas</returns>
        public IList<Factura> SelectForInvoiceNumberAndClienteProveedorNumber(FacturaFinder param)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = Mapper.Instance();
            #endregion

            return this.Map.QueryForList<Factura>("SelectForInvoiceNumberAndClienteProveedorNumber", param);
        }

        #endregion Carga Masiva

        public IList<Factura> SelectFacturaByMaterial(FacturaFinder facturaFinder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectFacturaByMaterial", facturaFinder);
        }

        public bool ExistsInvoiveGenerated(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("ExistsInvoiveGenerated", finder);
        }

        #region CFDI

        public void UpdateObjectFacturaCFDI(Factura f)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateObjectFacturaCFDI", f);
        }

        #endregion

        #region Https

        /// <summary>
        /// Selecciona las facturas que se mostraran en la lista de compras/ventas
        /// </summary>
        /// <param name="finder">Finder de la factura</param>
        /// <returns>Lista de ObjectWS con las columnas necesarias para llenar la lista</returns>
        public IList<ObjectWS> GetListSalesInvoices(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("GetListSalesInvoices", finder);
        }
        #endregion

        /// <summary>
        /// Actualiza el tipo de material de factura
        /// </summary>
        /// <param name="param">Factura</param>
        public void UpdateIdTipoMaterialFactura(Factura param)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateIdTipoMaterialFactura", param);
        }

        /// <summary>
        /// Selecciona los registros de la tabla de Carga Masiva 'DataMassLoading_Invoice'.
        /// </summary>
        /// <returns>Devuelve lista de registros</returns>
        public DataMassLoading_Invoice SelectDataMassLoading_Invoice(DataMassLoading_Invoice objDataMassLoading_Invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<DataMassLoading_Invoice>("SelectDataMassLoading_Invoice", objDataMassLoading_Invoice);
        }//Fin del Método SelectDataMassLoading_Invoice (objDataMassLoading_Invoice)


        /// <summary>
        /// Actualiza la información de un registro en la tabla de Carga masiva 'DataMassLoading_Invoice'
        /// </summary>
        public void UpdateDataMassLoading_Invoice(DataMassLoading_Invoice objDML_Invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateDataMassLoading_Invoice", objDML_Invoice);
        }

        /// <summary>
        /// Obtiene los Folios de Remesa registrados en la tabla de Carga Masiva 'DataMassLoading_Invoice' de acuerdo al id del archivo procesado
        /// </summary>
        /// <param name="IdProcessFile">Id de un registro de la tabla ProcessingFile</param>
        /// <returns>Devuelve lista de DataMassLoading_Invoice</returns>
        public IList<DataMassLoading_Invoice> SelectDMLInvoiceByIdProcessingFile(int IdProcessFile)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<DataMassLoading_Invoice>("SelectDMLInvoiceByIdProcessingFile", IdProcessFile);
        }

        /// <summary>
        /// Elimina un registro existente de la tabla de Carga Masiva 'DataMassLoading_Invoice'
        /// </summary>
        public void DeleteDataMassLoading_Invoice(int IdDataMassLoading_Invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion
            mapper.Delete("DeleteDataMassLoading_Invoice", IdDataMassLoading_Invoice);
        } //Fin del Método DeleteDataMassLoading_Invoice (IdDataMassLoading_Invoice)

        #region SelectFacturaDML

        public IList<Factura> SelectFacturaDML(Factura obj)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectFacturaDML", obj); ;
        }

        #endregion SelectFacturaDML

        #region Prepedimentos
        public IList<Factura> isFacturaInDetallesPrepedimentoAndRemesa(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("isFacturaInDetallesPrepedimentoAndRemesa", idFactura); ;
        }
        #endregion

        #region COVE
        public void DeleteCOVEFromInvoice(Factura objFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("DeleteCOVEFromInvoice", objFactura);
        }
        #endregion

        public IList<Factura> SelectRelAttachedFileInvoice(int IdAttachedFile)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectRelAttachedFileInvoice", IdAttachedFile);
        }

        public IList<ObjectWS> SelectInvoiceByPedimentoWS(PedimentoFinder Finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("SelectInvoiceByPedimentoWS", Finder);
        }

        public IList<ObjectWS> SelectInvoiceByAFIWS(AttachedFileInvoice Finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("SelectInvoiceByAFIWS", Finder);
        }

        public int SelectIdInvoiceTemplate(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<int>("SelectIdInvoiceTemplate", IdFactura);
        }

        /// <summary>
        /// Obtiene una lista de Facturas de acuerdo a su ID de la Plantilla
        /// </summary>
        /// <param name="IdInvoiceTemplate">Id de la Plantilla</param>
        public IList<Factura> SelectInvoicesByIdInvoiceTemplate(int IdInvoiceTemplate)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectInvoicesByIdInvoiceTemplate", IdInvoiceTemplate);
        }

        /// <summary>
        /// Actualiza el ID de la plantilla a NULL de las Facturas relacionadas a esa plantilla.
        /// </summary>
        /// <param name="IdInvoiceTemplate">Id de la Plantilla</param>
        public void UpdateInvoiceTemplateToNULL(int IdInvoiceTemplate)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateInvoiceTemplateToNULL", IdInvoiceTemplate);
        }

        /// <summary>
        /// Selecciona la lista de Facturas, de acuerdo al ID DocumentoTransporte al que estan relacionadas.
        /// </summary>
        /// <param name="objFactura"></param>
        /// <returns>Lista de Facturas relacionadas a una embarque (ID DocumentoTransporte</returns>
        public IList<Factura> GetInvoiceListForShipment(FacturaFinder objFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("GetInvoiceListForShipment", objFactura);
        }

        /// <summary>
        /// Establece si existen una o mas facturas provenientes de una copia de factura
        /// que están ligadas a pedimento.
        /// </summary>
        /// <param name="factura">Factura a verificar.</param>
        /// <returns>True si existen una o mas facturas copia de factura que están ligadas, False de lo contrario</returns>
        public int ExistsInvoiceCopyLinkedToPedimentoCode(Factura factura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<int>("ExistsInvoiceCopyLinkedToPedimentoCode", factura);
        }

        /// <summary>
        /// Realiza una copia de factura que se utiliza para bifurcar facturas cuando estas son re-usadas con un embarque
        /// ligado a un flete diferente.
        /// </summary>
        /// <param name="facturaOriginal">Factura de la que se realizará la copia.</param>
        /// <param name="li">Información de sesión.</param>
        /// <returns>Identificación de la fictura copia generada.</returns>
        public int CopyInvoice(Factura facturaOriginal, LoginInfo li)
        {
            LogActionBLL logAction = new LogActionBLL(li);

            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            int Id = mapper.QueryForObject<int>("CopyInvoice", facturaOriginal);
            logAction.InsertLogAction((int)BLLAction.Insert, "Copy Invoice", Id);

            return Id;
        }

        /// <summary>
        /// Realiza una copia de factura que se utiliza para bifurcar facturas cuando estas son re-usadas con un embarque
        /// ligado a un flete diferente.
        /// </summary>
        /// <param name="facturaDetalleOriginal">Factura de la que se realizará la copia.</param>
        /// <param name="li">Información de sesión.</param>
        /// <returns>Identificación de la fictura copia generada.</returns>
        public int CopyInvoiceDetail(FacturaDetalle facturaDetalleOriginal, LoginInfo li)
        {
            LogActionBLL logAction = new LogActionBLL(li);

            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            int Id = mapper.QueryForObject<int>("CopyInvoiceDetail", facturaDetalleOriginal);
            logAction.InsertLogAction((int)BLLAction.Insert, "Copy Invoice Detail", Id);

            return Id;
        }

        public IList<Factura> SelectInvoicesInRelationship(string NumeroRelacionFacturas)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectInvoicesInRelationship", NumeroRelacionFacturas);
        }

        public IList<Factura> SelectInvoicesByNumeroOperacion(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectInvoicesByNumeroOperacion", finder);
        }

        /// <summary>
        /// Actualiza la información de la factura definiendo el nombre de la persona y el puente que firmo.
        /// </summary>
        /// <param name="invoice">Factura a firmar.</param>
        public void UpdateFirma(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateFirma", invoice);

            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(Factura), invoice);
        }

        /// <summary>
        /// Actualiza el campo IsCloseToDischarge que ayuda a saber que pedimentos constan de facturas sin descargas
        /// </summary>
        /// <param name="IdInvoice">Identificador de la factura</param>
        public void UpdateDischargedInvoice(int IdInvoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateDischargedInvoices", IdInvoice);
        }

        #region CheckIfSentERP

        /// <summary>
        /// Verifica si la factura fue enviada al ERP o no
        /// </summary>
        /// <param name="IdDetalleFactura">Id del detalle de la factura</param>
        /// <returns>TRUE - Fue enviada al ERP; FALSE - No fue enviada al ERP</returns>
       
        public bool CheckIfSentERP(int IdDetalleFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("CheckIfSentERP", IdDetalleFactura);
        }
        #endregion

        #region Facturación Anticipada

        #region IsFacturaModulated
        /// <summary>
        /// Verifica si la factura fue modulada o no
        /// </summary>
        /// <param name="IdFatura">Id de la factura</param>
        /// <returns>TRUE - Esta modulada; FALSE - No esta modulada</returns>
        public bool IsFacturaModulated(int IdFatura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("IsFacturaModulated", IdFatura);
        }
        #endregion

        #region ModularFactura
        /// <summary>
        /// Guarda la modulacion para una factura
        /// </summary>
        /// <param name="objFactura"> Contiene la información de la factura</param>
        public void ModularFactura(Factura objFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("ModularFactura", objFactura);
        }
        #endregion

        #region FacturaCongelado
        /// <summary>
        /// Obtiene la information de al factura y sus campos si se encuentra congelada
        /// </summary>
        /// <param name="IdFactura">Id de la factura</param>
        /// <returns>Información congelada de la factura</returns>
        public Factura FacturaCongelado(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<Factura>("FacturaCongelado", IdFactura);
        }
        #endregion

        #endregion

        #region Pedimento V2

        public IList<ObjectWS> SelectInvoiceByNF(FacturaFinder Finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("SelectInvoiceByFN", Finder);
        }


        public IList<ObjectWS> SelectInvoiceByNC(FacturaFinder Finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("SelectInvoiceByCN", Finder);
        }
        #endregion

        #region Eliminar Factura

        #region Delete factura y Pre facturacion	


        public Factura SelectTipoStatusIndicadorestadoByIdFactura(int idFactura)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Factura>("SelectTipoStatusIndicadorestadoByIdFactura", idFactura);
        }

        #endregion Delete factura y Pre facturacion

        #endregion		

        public string TieneCOVE(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<string>("TieneCOVE", IdFactura);
        }

        public string selectPedimentoStatus(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<string>("selectPedimentoStatus", IdFactura);
        }

        public bool IsSubdividedByIdFactura(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("IsSubdividedByIdFactura", idFactura);
        }

        /// <summary>
        /// Determina la compañía de la factura por medio de la url
        /// </summary>
        /// <param name="idFactura"> Id factura</param>
        /// <returns>Retorna el nombre y el id de la compañia</returns>
        public Factura SelectCompanyFromUrlIdInvoice(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<Factura>("SelectCompanyFromUrlIdInvoice", idFactura);
        }
        public bool LigadaPedimentoV1(int idFactura)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("LigadaPedimentoV1", idFactura);

        }

        public Factura SelectValoresFacturas(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject <Factura >("SelectValoresFacturas", idFactura);
        }


        public void UpdateTotalesEncabezado(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateTotalesEncabezado", invoice);
        }


        public void UpdateObjectFacturaIncrementables(Factura invoice)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateObjectFacturaIncrementables", invoice);
        }

        #region Obtener Observaciones de varias facturas
        /// <summary>
        /// Seleciona un variable tipo varchar que toga todas las Observaciones de diferentes facturas separadas por comas.
        /// </summary>
        /// <param name="IdFacturas">String de Id facturas separadas por comas</param>
        /// <returns>varchar con las observaciones de las facturas en el parametro</returns>
        public string GetObservacionesFromFacturas(string IdFacturas)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<string>("GetObservacionesFromFacturas", IdFacturas);
        }
        #endregion

        public IList<ObjectWS> SelectInvoiceForAdenda(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("SelectInvoiceForAdenda", finder);
        }

        public IList<ObjectWS> SelectInvoiceRelationForAdenda(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("SelectInvoiceRelationForAdenda", finder);
        }

        public IList<Factura> SelectInvoicesFromRelation(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<Factura>("SelectInvoicesFromRelation", finder);
        }

        /// <summary>
        /// Funciona para saber si la factura esta Vinculada a pedimento virtual
        /// </summary>
        public bool InvoiceRelatedVirtualPedimento(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("InvoiceRelatedVirtualPedimento", IdFactura);
        }

        /// <summary>
        /// Selecciona el tipo de factura basado en el número de la factura.
        /// </summary>
        public bool SelectTipoFactura(string NumeroFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("SelectTipoFactura", NumeroFactura);
        }

        public int SelectIdFactura(string NumeroFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<int>("SelectIdFactura", NumeroFactura);
        }

        public Factura SelectFacturaNumerofactura(string NumeroFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<Factura>("SelectFacturaNumerofactura", NumeroFactura);
        }

        public bool GetFungeCertificadoOrigen(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("GetFungeCertificadoOrigen", idFactura);
        }
        public string GetNumeroExportadorAutorizado(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<string>("GetNumeroExportadorAutorizado", idFactura);
        }

        /// <summary>
        /// Obtener información de la factura de compras en Web service de acuerdo a nombre de emisor
        /// </summary>
        /// <param name="finder">Finder para los parámetros de búsqueda para Web Services.</param>
        public IList<ObjectWS> GetListInvoiceBySupplier(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("GetListInvoiceBySupplier", finder);
        }

        /// <summary>
        /// Selecciona las facturas compra que se utilizarán para reporte para obtener COVE de acuerdo al filtro enviado por Web Service de acuerdo al sistema y usuario.
        /// </summary>
        public IList<ObjectWS> GetListCOVEs(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("GetListCOVEs", finder);
        }

        /// <summary>
        /// Selecciona las facturas compra que se utilizarán para reporte para obtener COVE de acuerdo al filtro enviado por Web Service.
        /// </summary>
        public IList<ObjectWS> GetListCOVEsByCompany(FacturaFinder finder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<ObjectWS>("GetListCOVEsByCompany", finder);
        }

        public Factura SelectFacturaByCOVE(string COVE)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<Factura>("SelectFacturaByCOVE", COVE);
        }

        public Factura Selectfactura(int idfactura)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (Factura)mapper.QueryForObject("SelectFacturaComp", idfactura);
        }

        public bool TieneCOVEenML(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("TieneCOVEenML", IdFactura);
        }

        /// <summary>
        /// Determina si la factura debe de pagarse con forma de pago anticipada o no, por medio de la relación de la factura con el(los) pedimento
        /// </summary>
        /// <param name="IdFactura">Id de la factura que se quiere saber si debe pagarse con forma de pago anticipado</param>
        /// <returns>Si debe o no pagarse con forma de pago anticipado</returns>
        public bool FacturaxPedimentosPagados(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("FacturaxPedimentosPagados", IdFactura);
        }

        /// <summary>
        /// Determina si la factura que esta ligada a embarque todos sus pedimentos estan pagados
        /// </summary>
        /// <param name="IdFactura">Id de la factura que se quiere saber si cumple</param>
        /// <returns>Si todos sus pedimentos estan pagados</returns>
        public bool FacturaxEmbarque(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("FacturaxEmbarque", IdFactura);
        }

        #region Carga Masiva PedimentoA24

        /// <summary>
        /// Selecciona las facturas con esos detalles
        /// </summary>
        /// <returns>Lista de facturas</returns>
        public DataMassLoading_FacturaPedimentoA24 SelectDataMassLoading_FacturaPedimentoA24(DataMassLoading_FacturaPedimentoA24 objDataMassLoading_FacturaPedimentoA24)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<DataMassLoading_FacturaPedimentoA24>("SelectDataMassLoading_FacturaPedimentoA24", objDataMassLoading_FacturaPedimentoA24);
        }//Fin del Método SelectDataMassLoading_FacturaPedimentoA24 (objDataMassLoading_FacturaPedimentoA24)

        /// <summary>
        /// Actualiza la información de un registro en la tabla de Carga masiva 'DataMassLoading_FacturaPedimentoA24'
        /// </summary>
        public void UpdateDataMassLoading_FacturaPedimentoA24(DataMassLoading_FacturaPedimentoA24 objDataMassLoading_FacturaPedimentoA24)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("UpdateDataMassLoading_FacturaPedimentoA24", objDataMassLoading_FacturaPedimentoA24);

        }//Fin del Método UpdateDataMassLoading_FacturaPedimentoA24 (objDataMassLoading_FacturaPedimentoA24)


        /// <summary>
        /// Obtiene los datos de la tabla de Carga Masiva 'DataMassLoading_FacturaPedimentoA24' de acuerdo al id del archivo procesado
        /// </summary>
        /// <returns>Devuelve lista de DataMassLoading_FacturaPedimentoA24</returns>
        public IList<DataMassLoading_FacturaPedimentoA24> SelectDMLFacturaPedimentoA24ByIdProcessingFile(DataMassLoading_FacturaPedimentoA24 objDataMassLoading_FacturaPedimentoA24)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<DataMassLoading_FacturaPedimentoA24>("SelectDMLFacturaPedimentoA24ByIdProcessingFile", objDataMassLoading_FacturaPedimentoA24);
        } //Fin del Método SelectDMLFacturaPedimentoA24ByIdProcessingFile (objDataMassLoading_FacturaPedimentoA24)

        /// <summary>
        /// Elimina un registro existente de la tabla de Carga Masiva 'DataMassLoading_FacturaPedimentoA24
        /// </summary>
        public void DeleteDataMassLoading_FacturaPedimentoA24(int IdDataMassLoadingFacturaPedimentoA24)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion
            mapper.Update("DeleteDataMassLoading_FacturaPedimentoA24", IdDataMassLoadingFacturaPedimentoA24);
        } //Fin del Método DeleteDataMassLoading_FacturaPedimentoA24 (IdDataMassLoadingFacturaPedimentoA24)

        #endregion Carga Masiva PedimentoA24

        public IList<FacturasLiteWS> GetListInvoicePurchaseSales(FacturaFinder objFacturaFinder)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<FacturasLiteWS>("GetListInvoicePurchaseSales", objFacturaFinder);
        }

        /// <summary>
        /// Realiza un Update de la factura agregandole el COVE
        /// </summary>
        /// <param name="objFactura">Objeto con la información de la Factura</param>
        public void AddCOVEToInvoice(Factura objFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            mapper.Update("AddCOVEToInvoice", objFactura);
        }

        /// <summary>
        /// Obtiene el número de la factura. Esto, como previo paso a realizar el envío del COVE ANTICIPADO
        /// </summary>
        /// <param name="idFactura">Identificador de la factura.</param>
        public string GetNumeroFacturaByIdFactura(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<string>("GetNumeroFacturaByIdFactura", idFactura);
        }

        /// <summary>
        /// Va a la tabla Factura, con el id Factura(o idDetalle Factura)
        /// para saber si existe precio unitario distinto de cero
        /// </summary>
        /// <returns>true o falso</returns>
        public bool ExistsFacturaByIdFactura(int idFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForObject<bool>("ExistsFacturaByIdFactura", idFactura);
        }

        /// <summary>
        /// Método que obtiene la lista de facturas vinculadas de acuerdo al id de la factura enviada.
        /// </summary>
        /// <param name="IdFactura">Identificador de la factura.</param>
        /// <returns>Devuelve True o false de acuerdo a la existencia del registro.</returns>
        public IList<bool> SelectVinculacionByIdFactura(int IdFactura)
        {
            #region Instanciacion, y asignación del SqlMapper.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            #endregion

            return mapper.QueryForList<bool>("SelectVinculacionByIdFactura", IdFactura);
        }
    }
}
