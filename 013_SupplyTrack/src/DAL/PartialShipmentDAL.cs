/*
 * Capa de acceso a datos para embarques
 */

#region Using...
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
#endregion

namespace SupplyTrack.DAL
{
    public class PartialShipmentDAL : GenericDAL<PartialShipment, int, PartialShipment>
    {
        #region CONSTRUCTOR...
        public PartialShipmentDAL()
        {
            insertString = "InsertPartialShipment";
            updateString = "UpdatePartialShipment";
            selectString = "SelectPartialShipmentObject";
            selectObjectString = "SelectPartialShipmentById";
            logicalDeleteString = "LogicalDeleteObjectPartialShipment";
            physicalDeleteString = "physicalDeleteStringPartialShipment";
        }
        #endregion

        /// <summary>
        /// Verifica si existe un PartialShipment dentro de la BD con ese número de Factura
        /// </summary>
        /// <param name="param"></param>
        /// <returns>True si existe, False si no existe</returns>
        public bool ExistsPartialShipment(PartialShipment param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistsPartialShipment", param);
        }

        /// <summary>
        /// Actualiza el estatus del documento para el ITN
        /// </summary>
        /// <param name="param"></param>
        public void UpdateITNStatus(PartialShipment param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateITNStatus", param);
        }
        /// <summary>
        /// Obtiene el PartialShipment por el número de factura
        /// </summary>
        /// <param name="invoiceNumber">InvoiceNumber</param>
        /// <returns>Objeto PartialShipment</returns>
        public PartialShipment SelectShipmentByInvoiceNumber(string invoiceNumber)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PartialShipment>("SelectShipmentByInvoiceNumber", invoiceNumber);
        }

        /// <summary>
        /// Obtiene el shipment (el objeto o null si este no existe) con el document number que entra de parámetro 
        /// </summary>
        /// <param name="reference">Document Number</param>
        /// <returns></returns>
        public PartialShipment SelectShipmentByEntryNumber(string reference)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PartialShipment>("SelectShipmentByEntryNumber", reference);
        }

        /// <summary>
        /// Borrado físico a embarque
        /// </summary>
        /// <param name="objPartial">Objeto PartialShipment</param>
        public void DeletePartialShipment(PartialShipment objPartial)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            if (!mapper.IsSessionStarted)
                mapper.BeginTransaction();
            try
            {
                //Borramos el USAShipment
                USAShipmentDAL uSAShipmentDAL = new USAShipmentDAL();
                USAShipment uSAShipment = uSAShipmentDAL.SelectUSAShipmentByIdShipment(objPartial.IdPartialShipment);
                if (uSAShipment != null)
                    uSAShipmentDAL.PhysicalDelete(uSAShipment.IdUSAShipment);
                //Borramos los sellos y los contenedores
                ContainerDAL containerDAL = new ContainerDAL();
                containerDAL.DeleteSealByIdContainer(objPartial.IdContainer);
                Container container = new Container();
                container.IdPartialShipment = objPartial.IdPartialShipment;
                IList<Container> containerList = new List<Container>();
                containerList = containerDAL.SelectListContainerByIdPartialShippment(container);
                foreach (Container cn in containerList)
                {
                    containerDAL.DeleteSealByIdContainer(cn.IdContainer);
                }
                containerDAL.DeleteContainer(objPartial.IdContainer);
                containerDAL.DeleteContainerByIdPartialShipment(objPartial.IdPartialShipment);
                //Borramos el embarque
                base.PhysicalDelete(objPartial.IdPartialShipment);
                if (mapper.IsSessionStarted)
                    mapper.CommitTransaction();
            }
            catch
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Cuenta los embarques asociados a un pedimento
        /// </summary>
        /// <param name="param">Identificador del pedimento</param>
        /// <returns>Número de embarques</returns>
        public int SelectCountPartialShipmentByIdPedimento(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCountPartialShipmentByIdPedimento", param);
        }

        /// <summary>
        /// Regresa lista de embarques que satisfacen los criterios de filtrado
        /// </summary>
        /// <param name="partialShipmentOBJ">Criterio de búsqueda del objeto PartialShipment</param>
        /// <returns>Listado de objetos PartialShipment</returns>
        public IList<PartialShipment> SearchPartialShipments(PartialShipment partialShipmentOBJ)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SearchPartialShipments", partialShipmentOBJ);
        }

        /// <summary>
        /// Regresa lista de pedimentos que pertenecen a un embarque
        /// </summary>
        /// <param name="idPartialShipment">Identificador del embarque</param>
        /// <returns>Listado de objetos Pedimento</returns>
        public IList<Pedimento> SearchPedimentosForPartialShipmentsReport(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SearchPedimentosForPartialShipmentsReport", idPartialShipment);
        }

        /// <summary>
        /// Edita el número de entrada del embarque
        /// </summary>
        /// <param name="IdPartialShipment">Identificador del embarque que se editará</param>
        public void EditEntryNumberFromShipment(int IdPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("EditEntryNumberFromShipment", IdPartialShipment);
        }

        /// <summary>
        /// Verifica si el embarque ya fue modulado a un pedimento
        /// </summary>
        /// <param name="idPartialShipment">Identificador del embarque</param>
        /// <returns>True si si existe; False si no existe</returns>
        public bool IsShipmentModulated(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsShipmentModulated", idPartialShipment);
        }

        /// <summary>
        /// Verifica si el embarque está relacionado a un pedimento
        /// </summary>
        /// <param name="idPartialShipment">Identificador del embarque</param>
        /// <returns>True si si existe; False si no existe</returns>
        public bool IsShipmentRelatedToAPedimento(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsShipmentRelatedToAPedimento", idPartialShipment);
        }

        /// <summary>
        /// Libera toda la mercancía de los embarques a los que pertenece una factura
        /// </summary>
        /// <param name="partialShipment">Identificador de la factura</param>
        public void LiberarMercanciaFacturas(PartialShipment partialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaFacturas", partialShipment);
        }

        /// <summary>
        /// Libera toda la mercancía de un embarque
        /// </summary>
        /// <param name="partialShipment">Identificador del embarque</param>
        public void LiberarMercanciaEmbarques(PartialShipment partialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaEmbarques", partialShipment);
        }

        /// <summary>
        /// Regresa la lista de embarques a los que "pertenece" una factura
        /// </summary>
        /// <param name="idPartialShipment">Identificador de la factura</param>
        /// <returns>ILista de objetos PartialShipment</returns>
        public IList<PartialShipment> SelectPartialShipmentByIdFactura(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectPartialShipmentByIdFactura", idPartialShipment);
        }

        /// <summary>
        /// Verifica si existe una línea del detalle de factura esté relacionada a un embarque.
        /// </summary>
        /// <param name="idDetalleFactura">Identificador del Detalle de Factura</param>
        /// <returns>True/False</returns>
        public bool ExisteRelacionDetalleFacturaPartialShipmentDetail(int idDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExisteRelacionDetalleFacturaPartialShipmentDetail", idDetalleFactura);
        }

        /// <summary>
        /// Regresa un objeto PartialShipment que contiene la relación entre un embarque y la factura que se manda como parámetro
        /// </summary>
        /// <param name="idDetalleFactura">Identificador del Detalle de Factura</param>
        /// <returns>Objeto PartialShipment</returns>
        public PartialShipment SelectPartialShipmentByIdDetalleFactura(int idDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PartialShipment>("SelectPartialShipmentByIdDetalleFactura", idDetalleFactura);
        }

        /// <summary>
        /// Regresa lista de contenedores de los embarques de una remesa
        /// </summary>
        /// <param name="idRemesa">Identificador de la remesa</param>
        /// <returns>Listado de objetos PartialShipment</returns>
        public IList<PartialShipment> SelectContainersPartialShipmentByRemesa(int idRemesa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectContainersPartialShipmentByRemesa", idRemesa);
        }

        /// <summary>
        /// Selecciona la información de los embarques para el archivo de ELLETEC
        /// </summary>
        /// <param name="IdPartialShipment">Identificador único del embarque a consultar</param>
        /// <returns>La información del embarque</returns>
        public ELLETECFileData SelectHeaderPartialShipmentForELLETEC(int IdPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ELLETECFileData>("SelectHeaderPartialShipmentForELLETEC", IdPartialShipment);
        }

        /// <summary>
        /// Obtiene el CAAT
        /// </summary>
        /// <param name="idRemesa"></param>
        /// <returns></returns>
        public string SelectCAATByIdRemesa(int idRemesa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectCAATByIdRemesa", idRemesa);
        }

        /// <summary>
        /// Selecciona la lista de identificadores de los embarques que están asociados a un pedimento
        /// </summary>
        /// <param name="param">Identificador del pedimento</param>
        /// <returns>Identificador del embarque</returns>
        public IList<PartialShipment> SelectIdPartialShipmentByIdPedimento(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectIdPartialShipmentByIdPedimento", param);
        }

        /// <summary>
        /// Selecciona el Número de contenedor. Dado el embarque
        /// </summary>
        /// <returns>El número de contenedor</returns>
        public IList<Remesa> SelectContainerPartialShipmentByPartialShipment(int IdPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Remesa>("SelectContainerPartialShipmentByPartialShipment", IdPartialShipment);
        }

        /// <summary>
        /// Selecciona los Eddocuments del embarque
        /// </summary>
        /// <param name="idPartialShipment">Identificador único del embarque</param>
        /// <returns>Eddocuments que corresponden al embarque seleccionado</returns>
        public string SelectEdocumentByIdPartialShipment(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectEdocumentByIdPartialShipment", idPartialShipment);
        }

        /// <summary>
        /// Regresa lista de pedimentos que pertenecen a un embarque
        /// </summary>
        /// <param name="idPartialShipment">Identificador del embarque</param>
        /// <returns>Listado de objetos Pedimento</returns>
        public IList<Pedimento> SearchPedimentosForPartialShipment(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SearchPedimentosForPartialShipment", idPartialShipment);
        }
        
        /// <summary>
        /// Actualiza el número de embarque
        /// </summary>
        /// <param name="objPartialShipment">Objeto PartialShipment</param>
        public void UpdateShipmentNumber(PartialShipment objPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateShipmentNumber", objPartialShipment);
        }

        /// <summary>
        /// Actualizamos el CustomBroker al término de la importación
        /// </summary>
        /// <param name="objPartialShipmentFTP">Objeto PartialShipmentFTP</param>
        public void UpdateShipmentCustomBroker(PartialShipmentFTP objPartialShipmentFTP)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateShipmentCustomBroker", objPartialShipmentFTP);
        }

        /// <summary>
        /// Regresa la Lista de los datos de un embarque relacionado con un pedimento
        /// </summary>
        /// <param name="idPrepedimento">Identificador del pedimento</param>
        /// <returns>Lista de datos del embarque relacionado al pedimento</returns>
        public IList<PartialShipment> SelectEmbarqueXPedimento(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectEmbarqueXPedimento", idPrepedimento);
        }

        /// <summary>
        /// Regresa la Lista de los datos de un embarque relacionado con un pedimento
        /// </summary>
        /// <param name="idDetallePrepedimento">Identificador del detalle pedimento</param>
        /// <returns>Lista de datos del embarque relacionado al detalle del pedimento</returns>
        public IList<PartialShipment> SelectEmbarqueXDetallePedimento(int idDetallePrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectEmbarqueXDetallePedimento", idDetallePrepedimento);
        }

        /// <summary>
        /// Regresa la Lista de los datos de un embarque relacionado con una remesa
        /// </summary>
        /// <param name="IdRemesa">Identificador de la remesa</param>
        /// <returns>Lista de datos del embarque relacionado a la remesa</returns>
        public IList<PartialShipment> SelectEmbarqueXRemesa(int IdRemesa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectEmbarqueXRemesa", IdRemesa);
        }

        public int SelectShipmentNumberByID(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectShipmentNumberByID", idPartialShipment);
        }

        public string SelectCreatedByID(int idPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectCreatedByID", idPartialShipment);
        }
        /// <summary>
        /// Selecciona la lista de embarques que coinciden con el número del embarque dado
        /// </summary>
        /// <param name="obj">Objeto PartialShipment con el criterio de búsqueda</param>
        /// <returns>Lista de objetos ObjectWS</returns>
        public IList<ObjectWS> GetListEmbarquesByNumber(PartialShipment obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetListEmbarquesByNumber", obj);
        }

        #region FACTURAS
        /// <summary>
        /// Consulta los IdFactura asociados al embarque consultado
        /// </summary>
        /// <returns></returns>
        public IList<int> GetIdFacturaByIdPartialShipment(int IdEmbarque)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<int>("GetIdFacturaByIdPartialShipment", IdEmbarque);
        }
        #endregion
        public IList<PartialShipment> SelectShipmentsByInvoice(FacturaDetalleFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectShipmentsByInvoice", finder);
        }

        public IList<PartialShipment> SelectPedimentoRemesaByInvoice(int IdFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartialShipment>("SelectPedimentoRemesaByInvoice", IdFactura);
        }

        public int SelectShipmentByRemesa(int IdRemesa)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectShipmentByRemesa", IdRemesa);
        }
    }
}
