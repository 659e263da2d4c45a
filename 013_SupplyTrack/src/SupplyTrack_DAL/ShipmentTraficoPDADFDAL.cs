using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;

namespace SupplyTrack.DAL
{
    public class ShipmentTraficoPDADFDAL : GenericDAL<ShipmentTraficoPDADF, int, ShipmentTraficoPDADF>
    {
        #region Constructores

        public ShipmentTraficoPDADFDAL()
            : base()
        {
            insertString = "InsertShipmentTraficoPDADF";
            updateString = "UpdateShipmentTraficoPDADF";
            physicalDeleteString = "DeleteShipmentTraficoPDADF";
        }


        /// <summary>
        /// Se actualizan solo los campos que estan relacionados a la recepcion de la orden
        /// </summary>
        /// <param name="objShipmentTraficoPDADF"></param>
        public void UpdateReceptionShipmentTraficoPDADF(ShipmentTraficoPDADF objShipmentTraficoPDADF)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateReceptionShipmentTraficoPDADF", objShipmentTraficoPDADF);
        }

        /// <summary>
        /// Se actualizan solo los campos que estan relacionados a la entrada de la orden
        /// </summary>
        /// <param name="objShipmentTraficoPDADF"></param>
        public void UpdateEIRShipmentTraficoPDADF(ShipmentTraficoPDADF objShipmentTraficoPDADF)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateEIRShipmentTraficoPDADF", objShipmentTraficoPDADF);
        }

        /// <summary>
        /// Se actualizan solo los campos que estan relacionados a la salida de la orden
        /// </summary>
        /// <param name="objShipmentTraficoPDADF"></param>
        public void UpdateSIShipmentTraficoPDADF(ShipmentTraficoPDADF objShipmentTraficoPDADF)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateSIShipmentTraficoPDADF", objShipmentTraficoPDADF);
        }


        public IList<ShipmentTraficoPDADF> SelectShipmentTraficoPDADFByIdShipmentTrafico(FinalDestinationFinder objFDFinder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ShipmentTraficoPDADF>("SelectShipmentTraficoPDADFByIdShipmentTrafico", objFDFinder);
        }

        /// <summary>
        /// Obtiene una lista de ordenes disponibles para un determinado conocimiento.        
        /// </summary>
        /// <param name="idShipmentTrafico">Id del conocimiento al que le son atribuidas las ordenes</param>
        /// <returns>Lista</returns>
        public IList<ShipmentTraficoPDADF> SelectCargoOrderAvailableByIdShipmentTrafico(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ShipmentTraficoPDADF>("SelectCargoOrderAvailableByIdShipmentTrafico", idShipmentTrafico);
        }


        /// <summary>
        /// Obtiene el numero total de ordenes de recepcionadas para un determinado conocimiento.
        /// </summary>
        /// <param name="idShipmentTrafico">Id del conocimiento al que le son atribuidas las ordenes</param>
        /// <returns>Int</returns>
        public int SelectTotalEntryByIdShipmentTrafico(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<int>("SelectTotalEntryByIdShipmentTrafico", idShipmentTrafico);
        }


        /// <summary>
        /// Obtiene una lista de ids con los conocimientos a los que le fue asignada una determinada orden.        
        /// </summary>
        /// <param name="idCargoOrder">Id de la orden que esta asociada a los conocimientos</param>
        /// <returns>Lista de Id</returns>
        public IList<int> SelectShipmentTraficoPDADFByIdCargoOrder(int idCargoOrder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<int>("SelectShipmentTraficoPDADFByIdCargoOrder", idCargoOrder);
        }

        /// <summary>
        /// Obtiene el objeto ShipmentTraficoPDADF,
        /// que es la relacion del conocimiento con las ordendes
        /// </summary>
        /// <param name="idShipmentTrafico">Id de la relacion del conocimiento con la orden</param>
        /// <returns>Object</returns>
        public ShipmentTraficoPDADF SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF(int idShipmentTrafico)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<ShipmentTraficoPDADF>("SelectShipmentTraficoPDADFByIdShipmentTraficoPDADF", idShipmentTrafico);
        }

        public IList<int> SelectTransportTypePDADFByIdShipment(int IdShipment)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<int>("SelectTransportTypePDADFByIdShipment", IdShipment);
        }

        /// <summary>
        /// Obtiene una lista de los destinos finales de una determinaa orden.        
        /// </summary>
        /// <param name="IdShipment">Id de la orden que esta asociada a los conocimientos</param>
        /// <returns>Lista de destinos finales</returns>
        public IList<string> SelectFinalDestinationByIdShipment(int IdShipment)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<string>("SelectFinalDestinationByIdShipment", IdShipment);
        }

        /// <summary>
        /// Obtiene el IdShipmentTrafico: ShipmentTraficoPDADF de los conocimientos a los que le fue asignada 
        /// una determinada orden de carga.        
        /// </summary>
        /// <param name="IdCargoOrder">Id de la orden que esta asociada a los conocimientos</param>
        /// <returns>Lista de Id ShipmentTraficoPDADF</returns>
        public IList<int> SelectIdShipmentTraficoByIdCargoOrder(int IdCargoOrder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<int>("SelectIdShipmentTraficoByIdCargoOrder", IdCargoOrder);
        }

        /// <summary>
        /// Obtiene una lista de PDADFReceiptDate en los conocimientos existentes,
        /// que es la relacion del conocimiento con las ordendes
        /// </summary>
        /// <param name="IdShipmentTrafico">Id de la relacion del conocimiento con la orden</param>
        /// <returns>Lista</returns>
        public IList<DateTime> SelectPDADFReceiptDateByIdShipmentTrafico(int IdShipmentTrafico)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<DateTime>("SelectPDADFReceiptDateByIdShipmentTrafico", IdShipmentTrafico);
        }

        /// <summary>
        /// Obtiene una lista con las relaciones PDADF que pertenecen a un conocimiento
        /// </summary>
        /// <param name="IdShipmentTrafico">Id del conocimiento</param>
        /// <returns>Lista</returns>
        public IList<ShipmentTraficoPDADF> SelectPDADFByIdShipmentTrafico(int IdShipmentTrafico)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ShipmentTraficoPDADF>("SelectPDADFByIdShipmentTrafico", IdShipmentTrafico);
        }

        #endregion
    }
}
