using System;
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL.Utility;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class OrdenDAL : GenericDAL<Orden, int, OrdenFinder>
    {
        #region Constructor

        public OrdenDAL() : base()
        {
            selectString = "SelectOrdenCargoRelease";
            selectObjectString = "SelectObjectOrden";
        }

        #endregion

        #region Overrides

        //Se agrega este override para poder unificar el select de órdenes en el proyecto SupplyTrack
        public override IList<Orden> Select(OrdenFinder param)
        {
            string queryId = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            queryId = "SelectOrden";

            if (param.IdPackageContent > 0)
                queryId = "SelectOrdenCargoRelease";

            if (!param.IdCargoRelease.Equals(-1) && !param.IdPackingList.Equals(-1))
                queryId = "SelectOrdenReshipped";

            if(!param.IdDocumentoTransporte.Equals(-1))
                queryId = "SelectOrdenDocumento";

            return mapper.QueryForList<Orden>(queryId, param);
        }

        #endregion

        #region SP's

        /// <summary>
        /// Seleccionar una orden
        /// </summary>
        /// <param name="idOrder"></param>
        /// <returns></returns>
        public Orden SelectOrder(int idOrder)
        {
            return this.Select(idOrder);
        }

        /// <summary>
        /// Actualizar el número de orden de servicio de una orden
        /// </summary>
        /// <param name="param"></param>
        public void updateServiceOrder(Orden param)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();

            mapper.Update("updateService", param);

        }

        /// <summary>
        /// Actualizar el número de orden de compra de una orden
        /// </summary>
        /// <param name="param"></param>
        public void updatePurchaseOrderNumber(Orden param)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();

            mapper.Update("updatePurchaseOrder", param);

        }

        /// <summary>
        /// Selecciona el número de orden de compra, cliente, y número de servicio
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<Orden> SelectPreorder(OrdenFinder param)
        {
            string queryId = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            queryId = "SelectPreOrder";

            return mapper.QueryForList<Orden>(queryId, param);
        }
        /// <summary>
        /// Seleccionar la orden por el número de orden o por el cliente y la orden de compra
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Orden SelectOrder(OrdenFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Orden>("SelectOrden", param);
        }






        /// <summary>
        /// Consultar la informacion de la orden de compra a través de la partida
        /// </summary>
        /// <param name="idOrderDetail">id de la partida</param>
        /// <returns>Información de la orden de compra</returns>
        public Orden SelectInfoPurchaseOrder(int idOrderDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Orden>("SelectInfoPurchaseOrder", idOrderDetail);
        }

        /// <summary>
        /// Consultar la informacion del Tipo de OC a través del ID de la Orden
        /// </summary>
        /// <param name="param">ID de la Orden</param>
        /// <returns>Información de la orden</returns>
        public Orden SelectInfoOrderType(OrdenFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Orden>("SelectInfoOrderType", param);
        }


        /// <summary>
        /// Verificar si una orden ya está relacionada con docuemnto de transporte
        /// </summary>
        /// <param name="IdOrden">ID de la orden</param>
        /// <returns>true: relacionada</returns>
        public bool OrderIsRelatedToDocument(int IdOrden)
        { 
            if (mapper == null)
                mapper = Mapper.Instance();

            return (bool)mapper.QueryForObject<bool>("OrderIsRelatedToDocument", IdOrden);            
        }

        /// <summary>
        /// Seleccionar de la tabla de ordenes por carga masiva  los registros de las ordenes cargadas
        /// </summary>
        /// <param name="objDataMassLoading_Order"></param>
        /// <returns></returns>
        public DataMassLoading_Order SelectDataMassLoading_Order(DataMassLoading_Order objDataMassLoading_Order)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DataMassLoading_Order>("SelectDataMassLoading_Order", objDataMassLoading_Order);
        }

        /// <summary>
        /// Actualizar registro de carga masiva para llevar control de su procesamiento
        /// </summary>
        /// <param name="objDataMassLoading_Order"></param>
        public void UpdateDataMassLoading_Order(DataMassLoading_Order objDataMassLoading_Order)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateDataMassLoading_Order", objDataMassLoading_Order);
        }

        public IList<DataMassLoading_Order> SelectDMLOrderByIdProcessingFile(int IdProcessFile)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<DataMassLoading_Order>("SelectDMLOrderByIdProcessingFile", IdProcessFile);
        }

        public void DeleteDataMassLoading_Order(int IdDataMassLoading_Order)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteDataMassLoading_Order", IdDataMassLoading_Order);
        }

        public IList<Orden> SelectOrdenDML(Orden obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

           return (IList<Orden>)mapper.QueryForList<Orden>("SelectOrderDML", obj);
        }

        /// <summary>
        /// Verificar si el número de servicio o preorden existe
        /// </summary>
        /// <param name="obj">Id sit y número de orden</param>
        /// <returns>true: existe</returns>
        public int ExisteNumeroOrden(Orden obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("ExisteNumeroOrden", obj);
        }


        #endregion

    }
}
