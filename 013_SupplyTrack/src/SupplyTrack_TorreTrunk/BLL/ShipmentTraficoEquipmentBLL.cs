using System;
using Brimelor.ExceptionHandling.Exceptions;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class ShipmentTraficoEquipmentBLL : GenericBLL<ShipmentTraficoEquipment, ShipmentTraficoEquipmentDAL, int, ShipmentTraficoEquipment>
    {
        ShipmentTraficoEquipmentDAL objShipmentEquipmentDAL = new ShipmentTraficoEquipmentDAL();

        public ShipmentTraficoEquipmentBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {

        }

        /// <summary>
        /// metodo que ejecuta el SP GetShipmentTraficoEquipmentByIdShipmentTrafico
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns>dt</returns>
        public DataSet SelectShipmentTraficoEquipment(SqlParameter[] parameters)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GetShipmentTraficoEquipmentByIdShipmentTrafico", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// metodo que lanza SelectShipmentTraficoEquipmentByIdShipmentTraficoEquipment
        /// </summary>
        /// <param name="idSTEquipment"></param>
        /// <returns>objShipmentEquipmentDAL</returns>
        public ShipmentTraficoEquipment SelectShipmentTraficoEquipmentByIdShipmentTraficoEquipment(int idSTEquipment)
        {
            return objShipmentEquipmentDAL.SelectShipmentTraficoEquipmentByIdShipmentTraficoEquipment(idSTEquipment);
        }

        /// <summary>
        /// Selecciona la información del Equipo de acuerdo al ID del Shipment Tráfico.
        /// </summary>
        /// <param name="idST"> int. ID del Shipment Tráfico.</param>
        /// <returns>ShipmentTraficoEquipment. Objeto con la información del Equipo ligado al Shipment del Shipment Tráfico</returns>
        public ShipmentTraficoEquipment SelectShipmentTraficoEquipmentByIdShipmentTrafico(int idST)
        {
            return objShipmentEquipmentDAL.SelectShipmentTraficoEquipmentByIdShipmentTrafico(idST);
        }

        /// <summary>
        /// Selecciona si el Shipment de un Shipment Trafico está marcado como transbordo a pie
        /// </summary>
        /// <param name="idST"> int. Identificador único del Shipment Trafico</param>
        /// <returns>bool Indica si el Shipment está marcado como transbordo a pie</returns>
        public bool SelectTransbordo(int idST)
        {
            return objShipmentEquipmentDAL.SelectTransbordo(idST);
        }
        
        /// <summary>
        /// UpdateTraslado Actualiza el indicativo de ¿El equipo es de un transbordo de pie?, en un shipment Equipment
        /// </summary>
        /// <param name="idSTE"> int. Identificador único del Shipment Trafico Equipment</param>
        /// <param name="p"> bool. El equipo es un transbordo a pie</param>
        public void UpdateTraslado(int idSTE, bool p)
        {
            ShipmentTraficoEquipment obj = new ShipmentTraficoEquipment();
            obj.IdShipmentTraficoEquipment = idSTE;
            obj.Transbordo = p;
            obj.ModifiedDate = DateTime.Now;
            objShipmentEquipmentDAL.UpdateTraslado(obj);
        }
    }
}
