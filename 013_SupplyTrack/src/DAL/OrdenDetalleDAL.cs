using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    public class OrdenDetalleDAL : GenericDAL<OrdenDetalle, Int32, OrdenDetalleFinder>
    {
        /// <summary>
        /// Constructor that establish the names of querys to using to the select, insert, update and select for list data access
        /// </summary>
        public OrdenDetalleDAL()
        {
            selectString = "SelectOrdenDetalle";
            selectObjectString = "SelectObjectOrdenDetalle";
            insertString = "InsertObjectOrdenDetalle";
            physicalDeleteString = "PhysicalDeleteObjectOrdenDetalle";
            updateString = "UpdateObjectOrdenDetalle";
            selectAsCatalogue = "OrdenDetalleSelectAsCatalogue";
        }

        /// <summary>
        /// Redefinicion de seleccion de registros de Detalles de Ordenes
        /// </summary>
        /// <param name="param">Objeto de Parámetros de Búsqueda.</param>
        /// <returns>Regresa una lista de los Detalles de Ordenes relacionadas con el Servicio</returns>
        public override IList<OrdenDetalle> Select(OrdenDetalleFinder param)
        {
            string finalString = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            finalString = "SelectOrdenDetalle";
            bool HasService = false;
            if (!param.Service.Equals(null))
                if (param.Service.HasValue)
                    HasService = param.Service.Value;
                else
                    HasService = false;
            if (param.SoloDetalles)
            {
                if (!param.Compra.HasValue)
                {
                    finalString = "SelectOrdenDetalleCompraVenta";
                }
                else
                    if ((param.Compra.Equals(true)) && (!HasService))
                    {
                        if (!(param.IdOrden == -1))
                        {
                            finalString = "SelectOrdenDetalleCompra";
                        }
                        else
                        {
                            finalString = "SelectOrdenDetalleCompra";
                        }
                    }
                    else
                        if ((param.Compra.Equals(true)) && (HasService))
                            finalString = "SelectOrdenDetalleCompraServicio";
                        else
                            if ((param.Compra.Equals(false)) && (param.Compra.HasValue))
                                finalString = "SelectOrdenDetalleVenta";

            }

            return mapper.QueryForList<OrdenDetalle>(finalString, param);
        }

        /// <summary>
        /// Seleccion de registros para fordenes de servicio
        /// </summary>
        /// <param name="param">Objeto de Parámetros de Búsqueda.</param>
        /// <returns>Regresa una lista de los Detalles de Ordenes relacionadas con el Servicio</returns>
        public virtual IList<OrdenDetalle> SelectOrdenDetalleCompraServicio(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<OrdenDetalle> list = mapper.QueryForList<OrdenDetalle>("SelectOrdenDetalleCompraServicio", param);
            return list;
        }

        /// <summary>
        /// Get Record of Catalogue Script SelectOrderDetailByItem
        /// </summary>
        /// <param name="param">Array of parameters</param>
        /// <returns>Record Of List of Catalogue</returns>
        public virtual IList<OrdenDetalle> SelectByItem(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectByItem", param);
        }

        /// <summary>
        /// Invoca la acción de inserción de un nuevo registro en la tabla OrdenDetalle
        /// </summary>
        /// <param name="obj">Objeto de OrderDetail</param>
        /// <returns>Regresa el indentificador del registro insertado</returns>
        public virtual int InsertOrderDetail(OrdenDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            int Id = (Int32)mapper.Insert("InsertOrderDetail", obj);
            LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(OrdenDetalle), Id);
            return Id;
        }
        /// <summary>
        /// Invoca la acción para actualizar un registro en la tabla OrdenDetalle
        /// </summary>
        /// <param name="param">Objeto OrdenDetalle</param>
        public void updateCantidadOrden(OrdenDetalle param) 
        {            
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("updateCantidadOrden", param);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), param);
        }

        /// <summary>
        /// Actualiza CantidadUMP y CantidadUMC del Detalle de Orden seleccionado
        /// </summary>
        /// <param name="param">Parámetros para Actualizar CantidadUMP y CantidadUMC</param>
        public void UpdateCantidadUmpUmc(OrdenDetalle param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCantidadUmpUmc", param);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), param);
        }
        /// <summary>
        /// Update Object OrderDetail
        /// </summary>
        /// <param name="obj">Object of OrderDetail</param>
        public virtual void UpdateOrderDetail(OrdenDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateOrderDetail", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), obj);
        }

        /// <summary>
        /// Get Record of Catalogue Script SelectIdOrderDetailByItemAndOrderNumber
        /// </summary>
        /// <param name="param">Array of parameters</param>
        /// <returns>Record OrderDetail</returns>
        public IList<OrdenDetalle> SelectIdOrderDetailByItemAndOrdernumber(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            string selectSql = "SelectByItemAndOrderNumber";
            return mapper.QueryForList<OrdenDetalle>(selectSql, param);
        }

        /// <summary>
        /// Get Record of Catalogue Script SelectIdByNumber
        /// </summary>
        /// <param name="param">Array of parameters</param>
        /// <returns>Record OrderDetail</returns>
        public IList<OrdenDetalle> SelectIdByNumber(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            string selectSql = "SelectIdByNumber";
            return mapper.QueryForList<OrdenDetalle>(selectSql, param);
        }
        /// <summary>
        /// Get the Detail Order from DataBase
        /// </summary>
        /// <param name="param">Detail Order Number</param>
        /// <returns>Object Detail Order</returns>
        public IList<OrdenDetalle> SelectDetailOrder(OrdenDetalle param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            string selectSql = "SelectDetailOrder";
            return mapper.QueryForList<OrdenDetalle>(selectSql, param);
        }
        /// <summary>
        /// Update Object OrderDetail
        /// </summary>
        /// <param name="obj">Object of OrderDetail</param>
        public virtual void UpdateModificationDate(OrdenDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateModificationDate", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), obj);
        }

        /// <summary>
        /// Select the Available quantity of OrdenDetail
        /// </summary>
        /// <param name="finder">parameters that gonna find the info</param>
        public OrdenDetalle SelectObjectOrdenWithAvailableQty(OrdenDetalleFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<OrdenDetalle>("SelectObjectOrdenWithAvailableQty", finder);
        }
        /// <summary>
        /// SelectLight OnlyIdParte;
        /// </summary>
        /// <param name="param">Object with values;</param>
        public int getOnlyIdParte(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            string selectSql = "getOnlyIdParte";
            return mapper.QueryForObject<int>(selectSql, param);
        }

        /// <summary>
        /// SelectLight OnlyIdSupplier;
        /// </summary>
        /// <param name="param">Object with values;</param>
        public int getOnlyIdSupplier(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            string selectSql = "getOnlyIdSupplier";
            return mapper.QueryForObject<int>(selectSql, param);
        }

        /// <summary>
        /// SelectLight OnlyIdParteXProveedor;
        /// </summary>
        /// <param name="param">Object with values;</param>
        public int getOnlyIdParteXProveedor(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            string selectSql = "getOnlyIdParteXProveedor";
            return mapper.QueryForObject<int>(selectSql, param);
        }
        /// <summary>
        /// Get the Detail Order from DataBase
        /// </summary>
        /// <param name="param">Detail Order Number</param>
        /// <returns>Object Detail Order</returns>
        public IList<OrdenDetalle> SelectAllDetailsById(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            string selectSql = "SelectAllDetailsById";
            return mapper.QueryForList<OrdenDetalle>(selectSql, param);
        }

        /// <summary>
        /// Delete Object RelQuoteOrderDetail
        /// </summary>
        /// <param name="obj">Object of RelQuoteOrderDetail</param>
        public void DeleteRelQuoteOrderDetail(OrdenDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteRelQuoteOrderDetail", obj);
        }
        /// <summary>
        /// Update Object OrderDetail
        /// </summary>
        /// <param name="obj">Object of OrderDetail</param>
        public virtual void UpdateComment(OrdenDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateComment", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), obj);
        }
        /// <summary>
        /// Seleccion de Detalle de Orden
        /// </summary>
        /// <param name="param">Obj: IdOrden,IdParte,PartNumber</param>
        public OrdenDetalle SelectByOrdenItemParte(OrdenDetalle param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<OrdenDetalle>("SelectByOrdenItemParte", param);
        }
        /// <summary>
        /// Update Object Order Detail for services
        /// </summary>
        /// <param name="obj">Object of OrderDetail</param>
        public virtual void UpdateOrderDetailService(OrdenDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateOrderDetailService", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), obj);
        }

        /// <summary>
        /// Delete detailed lines in the table Detalle_Orden
        /// </summary>
        /// <param name="PurchaseOrder">PurchaseOrder related to order detail lines</param>
        /// <returns>Return a boolean when everything is well</returns>
        public bool DeleteAllOrderDetailsByPurchaseOrder(int PurchaseOrder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            try
            {
                mapper.BeginTransaction();
                mapper.Delete("DeleteAllOrderDetailsByPurchaseOrder", PurchaseOrder);
                mapper.CommitTransaction();
            }
            catch (Exception)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Consulta la lista de los detalles de orden por su OrderId
        /// </summary>
        /// <param name="param">Finder con el OrderId de la orden de la cual queremos todos los detalles</param>
        /// <returns>IList<OrdenDetalle></returns>
        public IList<OrdenDetalle> SelectOrderDetailsByPurchaseOrder(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectOrderDetailsByPurchaseOrder", param);
        }

        /// <summary>
        /// Consulta los registros de Orden Detalle según un Detalle de Factura
        /// </summary>
        /// <param name="param">Identificador del Detalle de Factura</param>
        /// <returns>Retorna los registros de Orden que están relacionados con un Detalle de Factura</returns>
        public IList<OrdenDetalle> SelectOrderDetailByInvoiceDetail(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectOrderDetailByInvoiceDetail", param);
        }

        /// <summary>
        /// Consulta los registros de Orden Detalle según un Detalle de Factura
        /// </summary>
        /// <param name="param">Identificador del Detalle de Factura</param>
        /// <returns>Retorna los registros de Orden que están relacionados con un Detalle de Factura</returns>
        public IList<OrdenDetalle> SelectOrderDetailIfRelatedWithReleaseAndFacturaXOrdenCompra(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectOrderDetailIfRelatedWithReleaseAndFacturaXOrdenCompra", param);
        }

        /// <summary>
        /// Select Sales Order Detail for WS
        /// </summary>
        /// <param name="Finder">Object OrderFinder</param> 
        /// <returns>List<ObjectWS> </returns>
        public IList<ObjectWS> SelectSalesOrderDetailWS(OrdenDetalleFinder Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectSalesOrderDetailWS", Finder);
        }

        /// <summary>
        /// Invoca la acción para actualizar los campos CantidadUMP en la tabla OrdenDetalle
        /// </summary>
        /// <param name="obj">Objeto OrdenDetalle</param>
        public void UpdateCantidadUMP(OrdenDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCantidadUMP", obj);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), obj);
        }

        /// <summary>
        /// Regresa la cantidad de productos que no fueron embarcadas para un embarque 
        /// </summary>
        /// <param name="objOrdenDetalleFinder">Finder que contiene IdOrdenDetalle, IdCompany</param>
        public IList<OrdenDetalle> SelectDetalleSONotShippingDetailbyModel(OrdenDetalleFinder objOrdenDetalleFinder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectDetalleSONotShippingDetail", objOrdenDetalleFinder);
        }

        /// <summary>
        /// Obtiene todas las cantidades de sales order que no han sido relacionados con un shipping detail
        /// </summary>
        /// <param name="idSalesOrderDetail">Ids Sales Order Detail</param>
        /// <returns>Propiedad Cantidad de Detalle de Orden</returns>
        public IList<OrdenDetalle> SelectDetalleSOTotalShND(int idSalesOrderDetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectDetalleSOTotalShND", idSalesOrderDetail);

        }

        /// <summary>
        /// Returns all Purchase Order Details filtered by IdOrder
        /// </summary>
        /// <param name="param">Finder with IdOrder</param>
        /// <returns>List of Purchase Order Detials</returns>
        public IList<OrdenDetalle> SelectOrdenDetalleForInvoicePage(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectOrdenDetalleForInvoicePage", param);
        }

        /// <summary>
        /// Obtiene el Id de la tabla Orden según el parámetro IdOrdenDetalle
        /// </summary>
        /// <param name="param">IdOrdenDetalle</param>
        /// <returns>IdOrden</returns>
        public Int32 SelectIdOrdenCompra(int param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Int32>("SelectIdOrdenCompra", param);
        }

        /// <summary>
        /// Get a PurchaseOrderDetail by Item and IdOrden
        /// </summary>
        /// <param name="param">Finder with IdOrden and IdPartItem</param>
        /// <returns>Object Order Detail</returns>
        public OrdenDetalle SelectOrdenCompraByItemAndIdOrden(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<OrdenDetalle>("SelectOrdenCompraByItemAndIdOrden", param);
        }

        public OrdenDetalle SelectOrdenDetalleFullByIdPartesXOrdenCompra(int id)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<OrdenDetalle>("SelectOrdenDetalleFullByIdPartesXOrdenCompra", id);
        }

        /// <summary>
        /// Find Search to find in the table the record with same particular fields in the database
        /// </summary>
        /// <param name="finder">Finder to search</param>
        /// <returns>List of Entities</returns>
        public IList<OrdenDetalle> SearchOrderForWMS(OrdenDetalleFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SearchOrderForWMS", finder);
        }

       /// <summary>
        /// Varias operaciones de actualizacion de un registro Orden Detalle
        /// </summary>
        /// <param name="ordenDetalle">OrdenDetalle con los datos del registro actualizado</param>  
        public void UpdateMaterialOrdenDetalle(OrdenDetalle ordenDetalle)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateMaterialOrdenDetalle", ordenDetalle);
            LogActionBLL.InsertLogAction(BLLAction.Update, typeof(OrdenDetalle), ordenDetalle);            
        }

        /// <summary>
        /// Verifica que el registro de Orden Detalle se encuentra relacionado a un documento
        /// referenciado en la tabla RelDocOrdenDetalle
        /// </summary>
        /// <param name="IdOrdenDetail">Identificador del Registro del detalle en la orden el cual se quiere eliminar</param>
        /// <returns>Regresa true si se encuentra relacionado a un documento</returns>
        public bool OrderDetailIsRelatedToDocument(int IdOrdenDetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("OrderDetailIsRelatedToDocument", IdOrdenDetail);
        }

        /// <summary>
        /// Selecciona un registro de DataMassLoading_OrderDetail
        /// </summary>
        /// <param name="objDataMassLoading_OrderDetail">DataMassLoading_OrderDetail</param>
        /// <returns>DataMassLoading_OrderDetail</returns>
        public DataMassLoading_OrderDetail SelectDataMassLoading_OrderDetail(DataMassLoading_OrderDetail objDataMassLoading_OrderDetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<DataMassLoading_OrderDetail>("SelectDataMassLoading_OrderDetail", objDataMassLoading_OrderDetail);
        }

        /// <summary>
        /// Actualiza los registros de los detalles de cada orden cargados previamente en el DAS
        /// </summary>
        /// <param name="objDataMassLoading_OrderDetail">DataMassLoading_OrderDetail</param>
        public void UpdateDataMassLoading_OrderDetail(DataMassLoading_OrderDetail objDataMassLoading_OrderDetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_OrderDetail", objDataMassLoading_OrderDetail);
        }

        /// <summary>
        /// Selecciona los registros de DataMassLoading_OrderDetail de un archivo procesado
        /// </summary>
        /// <param name="IdProcessFile">Id del archivo procesado</param>
        /// <returns>Lista con propiedades de DataMassLoading_OrderDetail</returns>
        public IList<DataMassLoading_OrderDetail> SelectDMLOrderDetailByIdProcessingFile(int IdProcessFile)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_OrderDetail>("SelectDMLOrderDetailByIdProcessingFile", IdProcessFile);
        }
        /// <summary>
        /// Delete a record in DataMassLoading_OrderDetail
        /// </summary>
        /// <param name="IdDataMassLoading_OrderDetail">Id of the DataMassLoading_OrderDetail record</param>
        public void DeleteDataMassLoading_OrderDetail(int IdDataMassLoading_OrderDetail)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_OrderDetail", IdDataMassLoading_OrderDetail);
        }

        /// <summary>
        /// Selecciona los registros asociados a la OC IdOrden y a la parte IdParte
        /// de la tabla de Orden Detalle
        /// </summary>
        /// <param name="objOrdenDetalle">OrdenDetalle</param>
        /// <returns>List<OrdenDetalle></returns>
        public IList<OrdenDetalle> SelectOrderDetailByIdOrderIdParteItem(OrdenDetalle objOrdenDetalle)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<OrdenDetalle>("SelectOrderDetailByIdOrderIdParteItem", objOrdenDetalle);
        }



        /// <summary>
        /// Obtiene el registro del detalle de la orden de compra, según
        /// el ítem indicado.
        /// </summary>
        /// <param name="param">OrdenDetalleFinder</param>
        /// <returns>OrdenDetalle</returns>
        public OrdenDetalle SelectOrdenCompraByItemAndIdOrdenDataMassLoading(OrdenDetalleFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<OrdenDetalle>("SelectOrdenCompraByItemAndIdOrden", param);
        }
    }

}
