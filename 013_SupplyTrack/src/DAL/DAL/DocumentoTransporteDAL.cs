using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System;

namespace SupplyTrack.DAL
{
    public class DocumentoTransporteDAL : GenericDAL<DocumentoTransporte, int, DocumentoTransporteFinder>
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public DocumentoTransporteDAL()
        {
            // the name of the operation that executes the stored proc
            this.selectString = "SelectDocumentoTransporte";
            // the name of the operation that executes the stored proc
            this.selectObjectString = "SelectObjectDocumentoTransporte";
            // the name of the operation that executes the stored proc
            this.updateString = "UpdateObjectDocumentoTransporte";
            // the name of the operation that executes the stored proc
            this.insertString = "InsertObjectDocumentoTransporte";
            // the name of the operation that executes the stored proc
            this.physicalDeleteString = "PhysicalDeleteObjectDocumentoTransporte";
            // the name of the operation that executes logical delete over a Entidad
            this.logicalDeleteString = "LogicalDeleteObjectDocumentoTransporte";
            this.selectAsCatalogue = "SelectAutoCompleteDocumentoTransporte";
        }

        /// <summary>
        /// Método que ejecuta el stored procedure para seleccionar una lista de documentos
        /// </summary>
        /// <param name="param">objeto que contiene los filtros utilizados</param>
        /// <returns>documentos existentes</returns>
        /// <remarks>
        /// requiere: que el objeto no sea nulo
        /// </remarks>
        public override IList<DocumentoTransporte> Select(DocumentoTransporteFinder param)
        {
            string selectDocumentos = "SelectDocumentoTransporte";
            // Select documentos de transporte que estén relacionados a una factura
            if (!param.IdFactura.Equals(-1)) selectDocumentos = "SelectDocumentoTransporteIdFactura";

            if (param.WMSReception.Equals(true))
                selectDocumentos = "SelectDocumentoWMS";

            if (!param.IdReception.Equals(-1))
                selectDocumentos = "SelectDocumentoReception";

            if (!param.IdYMSReception.Equals(-1)) 
                selectDocumentos = "SelectDocumentoYMSReception";

            if (param.EventManagment != null)
                selectDocumentos = "SelectDocumentoEventManagment";

            if (param.IdBLMaster > 0)
                selectDocumentos = "SelectDocumentoTransporteBLMaster";

            if (param.IdInvoiceSCM > 0)
                selectDocumentos = "SelectDocumentoTransporteSCMInvoiceBL";

            if (param.IdCargoRelease > 0)
                selectDocumentos = "SelectDocumentoTransporteThroughCargoRelease";

            if (param.IdInsurance > 0)
                selectDocumentos = "SelectDocumentoTransporteInsurance";

            if (param.NotRelatedToInvoiceSCM != null)
                selectDocumentos = "SelectDocumentoTransporteNotRelatedToInvoiceSCM";

            if (param.LastDelivery != null)
                selectDocumentos = "SelectDocumentoTransporteLastDelivery";

            if (param.LstOrders != string.Empty)
                selectDocumentos = "SelectDocumentoTransporteOrders";

            return mapper.QueryForList<DocumentoTransporte>(selectDocumentos, param);
        }

        /// <summary>
        /// Método que ejecuta el stored procedure para seleccionar los documentos de transporte para la versión móvil
        /// </summary>
        /// <param name="documentoTransporteFinder"></param>
        /// <returns>DocumentoTransporte</returns>
        public IList<DocumentoTransporte> SelectBLMobile(DocumentoTransporteFinder documentoTransporteFinder)
        {
            string select = string.Empty;
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            {
                select = "SelectBLMobile";
            }
            return mapper.QueryForList<DocumentoTransporte>(select, documentoTransporteFinder);
        }


        /// <summary>
        /// Método que ejecuta el stored procedure para seleccionar los documentos de transporte relacionados a un BL Master
        /// </summary>
        /// <param name="documentoTransporteFinder"></param>
        /// <returns>DocumentoTransporte</returns>
        public IList<DocumentoTransporte> SelectBLMaster(DocumentoTransporteFinder documentoTransporteFinder)
        {
            string select = string.Empty;
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            {
                select = "SelectDocumentoTransporteBLMaster";
            }
            return mapper.QueryForList<DocumentoTransporte>(select, documentoTransporteFinder);
        }

        /// <summary>
        /// Método que regresa el Valor Sistema si tiene operaciones el BL
        /// </summary>
        /// <param name="bl">Identificador del Documento de Transporte</param>
        /// <returns>Valor Sistema</returns>
        public DocumentoTransporte SelectBLValidate(int bl)
        {
            string select = string.Empty;
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            {
                select = "SelectBLtoValidate";
            }
            return mapper.QueryForObject<DocumentoTransporte>(select, bl);
        }


        /// <summary>
        /// Método que regresa el BL relacionado a un Cargo Release
        /// </summary>
        /// <param name="param">Documento de Transporte</param>
        /// <returns>DocumentoTransporte</returns>
        public DocumentoTransporte SelectDocumentoTransporteXCargoRelease(DocumentoTransporteFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentoTransporte>("SelectDocumentoTransporteXCargoRelease", param);
        }

        /// <summary>
        /// Método que ejecuta el stored procedure para la insersion de la excepcion
        /// </summary>
        /// <param name="bl">documento de transporte con la excepción</param>
        /// <returns>documento resultante</returns>
        /// <remarks>
        /// requiere: que el objeto no sea nulo
        /// </remarks>
        public DocumentoTransporte InsertException(DocumentoTransporte bl)
        {
            string insert = string.Empty;
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            {
                insert = "InsertBLException";
            }
            return mapper.QueryForObject<DocumentoTransporte>(insert, bl);

        }

        /// <summary>
        /// Método que ejecuta el stored procedure para actualizar el flag Closed/Open
        /// </summary>
        /// <param name="param"></param>
        public void UpdateClosedStatus(DocumentoTransporte param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            try
            {
                mapper.BeginTransaction();
              
                mapper.Update("UpdateClosedStatus", param);

                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                mapper.RollBackTransaction();
                throw exc;
            }
        }

        /// <summary>
        /// Selecciona los posibles BL Master para un BL House
        /// </summary>
        /// <param name="documentoTransporteFinder"></param>
        public IList<DocumentoTransporte> SelectPossibleBLMasterXBLHouse(DocumentoTransporteFinder documentoTransporteFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectPossibleBLMasterXBLHouse", documentoTransporteFinder);
        }

        public IList<DocumentoTransporte> SelectBLMasterXBLHouse(DocumentoTransporteFinder documentoTransporteFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectBLMasterXBLHouse", documentoTransporteFinder);
        }

        /// <summary>
        /// Relacionar BL Master con BL House 
        /// </summary>
        public void InsertRelBL(DocumentoTransporte bl)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertRelBL", bl);
        }

        public DocumentoTransporte SelectStrBLMaster(DocumentoTransporteFinder documentoTransporteFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentoTransporte>("SelectStrBLMaster", documentoTransporteFinder);
        }

        /// <summary>
        /// Método que ejecuta el stored procedure para seleccionar la ubicación de origen del documento de transporte
        /// </summary>
        /// <param name="documentoTransporteFinder"></param>
        /// <returns>DocumentoTransporte</returns>
        public DocumentoTransporte SelectUbicacionOrigen(DocumentoTransporteFinder documentoTransporteFinder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentoTransporte>("SelectUbicacionOrigen", documentoTransporteFinder);
        }
        
        public IList<ExceptionTrack> SelectExceptionsxInvoiceDetailBL(DocumentoTransporteFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ExceptionTrack>("SelectExceptionsxInvoiceDetailBL", finder);
        }
        
        public Entidad SelectCompany(DocumentoTransporte param)
        {
            this.selectObjectString = "SelectCompanyBL";
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Entidad>(this.selectObjectString, param);
        }

        /// <summary>
        /// Método que ejecuta el stored procedure para seleccionar la lista de documentos de transporte
        /// </summary>
        /// <param name="finder">filtro que contiene el identificador de la compañía a la cual pertenecen los documentos de transporte a seleccionar</param>
        /// <returns>documentos existentes</returns>
        /// <remarks>
        /// requiere: que el objeto no sea nulo
        /// </remarks>
        public IList<DocumentoTransporte> SelectDocumentoTransporteXCompania(DocumentoTransporteFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectDocumentoTransporteXCompania", finder);
        }

        /// <summary>
        /// Método que ejecuta el stored procedure para actualizar el catrier3 del documento
        /// </summary>
        /// <param name="objDocumentoTransporte">objeto que contiene los datos del documento de trasnporte a actualizar</param>
        /// <remarks>
        /// requiere: que el DocumentoTransporte no sea nulo
        /// </remarks>
        public void UpdateCarrier3_Ship(DocumentoTransporte objDocumentoTransporte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateCarrier3_Ship", objDocumentoTransporte);
        }

        public IList<DocumentoTransporte> SelectDocumentoTransporteXGuias(DocumentoTransporteFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectDocumentoTransporteXGuias", finder);
        }

        public IList<DocumentoTransporte> SelectDocumentoTransporteXGuiasCompany(DocumentoTransporteFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectDocumentoTransporteXGuiasCompany", finder);
        }

        public IList<DocumentoTransporte> SelectUbicacionesXReceptores(DocumentoTransporteFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectUbicacionesXReceptores", finder);
        }

        public IList<ObjectWS> SelectNumberTransportDocWS(DocumentoTransporteFinder Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectNumberTransportDocWS", Finder);
        }
        
        public int SelectIdCityDestinationTrnasportDoc(DocumentoTransporteFinder Finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdCityDestinationTrnasportDoc", Finder);
        }

        public DocumentoTransporte SelectTransportDocument(DocumentoTransporteFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentoTransporte>(this.selectString, param);
        }

        public DocumentoTransporte SelectEntityAndLocationByTransportDocument(DocumentoTransporteFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentoTransporte>("SelectEntityAndLocationByTransportDocument", param);
        }

        public DocumentoTransporte SelectEntityAndLocationByTransportDocumentReceptores(DocumentoTransporteFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DocumentoTransporte>("SelectEntityAndLocationByTransportDocumentReceptores", param);

        }

        public virtual IList<DataCatalog> SelectAsCatalog(DocumentoTransporteFinder param)
        {
            this.selectAsCatalogue = "SelectAutoCompleteDocumentoTransporte";
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            IList<DataCatalog> result = mapper.QueryForList<DataCatalog>(this.selectAsCatalogue, param);
            return result;
        }  

        public virtual IList<DataCatalog> SelectAsCatalog(DocumentoTransporte param)
        {
            this.selectAsCatalogue = "SelectAutoCompleteConsigner";
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            IList<DataCatalog> result = mapper.QueryForList<DataCatalog>(this.selectAsCatalogue, param);
            return result;
        }

        /// <summary>
        /// Selecciona un documento de transporte a partir del id de la orden de compra
        /// </summary>
        /// <param name="idPurchaseOrder"></param>
        public IList<DocumentoTransporte> SelectTransportDocumentXPurchaseOrder(int idPurchaseOrder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectTransportDocumentXPurchaseOrder", idPurchaseOrder);
        }

        /// <summary>
        /// Selecciona los documentos de transporte en donde participa un release detail
        /// </summary>
        /// <param name="idReleaseDetail"></param>
        public IList<DocumentoTransporte> SelectTransportDocumentXReleaseDetail(int idReleaseDetail)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectTransportDocumentXReleaseDetail", idReleaseDetail);
        }

        /// <summary>
        /// Actualiza los valores correspondientes a la última transferencia y el número de prorrogas.
        /// </summary>
        /// <param name="transportDocument"></param>
        public void UpdateLastTransference(DocumentoTransporte transportDocument)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            try
            {
                mapper.BeginTransaction();
               
                mapper.Update("UpdateLastTransferenceDocumentoTransporte", transportDocument);

                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                mapper.RollBackTransaction();
                throw exc;
            }
        }

        /// <summary>
        /// Selects the transport document by company and supplier
        /// </summary>
        /// <param name="finder"></param>
        public IList<DocumentoTransporte> SelectTransportDocumentByCompanyAndSupplier(DocumentoTransporteFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectTransportDocumentByCompanyAndSupplier", finder);
        }

        /// <summary>
        /// Selecciona la lista de documentos de transporte a partir del número de la orden de compra
        /// </summary>
        /// <param name="PurchaseOrderNumber"></param>
        public IList<DocumentoTransporte> SelectTransportDocumentByPurchaseOrderNumber(string PurchaseOrderNumber)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("SelectTransportDocumentByPurchaseOrderNumber", PurchaseOrderNumber);
        }

        public int isClose(int IdDocumento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("DocumentoTransporteisClose", IdDocumento);
        }

        public int CreateTransportDocumentFromCargoRelease(DocumentoTransporte param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("ST_CreateTransportDocumentFromCargoRelease", param);
        }

        public bool IsNationalTransportDocument(int IdDocumentTransporte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("IsNationalTransportDocument", IdDocumentTransporte);
        }

        /// <summary>
        /// Selecciona la lista de documentos de transporte a partir de un pedimento
        /// </summary>
        /// <param name="param">id del pedimento</param>
        public IList<DocumentoTransporte> DocumentoTransporteByPedimento(int param)
        { 
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("DocumentoTransporteByPedimento", param);
        }

        public IList<DocumentoTransporte> DocumentoTransporteTraffic(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("DocumentoTransporteTraffic", param);
        }

        public IList<DocumentoTransporte> DocumentoTransNacionalTraffic(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("DocumentoTransNacionalTraffic", param);
        }

        public IList<DocumentoTransporte> DocumentoTransExtTraffic(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("DocumentoTransExtTraffic", param);
        }

        public IList<DocumentoTransporte> DocumentoTransByFactura(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("DocumentoTransByFactura", param);
        }

        public IList<DocumentoTransporte> DocumentoTransByFacturaMaritimo(int param)
        { 
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("DocumentoTransByFacturaMaritimo", param);
        
        }
        public IList<DocumentoTransporte> IdtransportistaDocumentoTransporteTraffic(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DocumentoTransporte>("IdtransportistaDocumentoTransporteTraffic", param);
        }  
    }  
}
