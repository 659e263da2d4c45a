/*
 * Business-layer class for shipment equipment that extends GenericBLL with existence checks, id
 * lookups, counts and two report queries. Most methods forward to one private ShipmentEquipmentDAL
 * created with the object. The two DataSet methods instead run stored procedures directly through
 * DataSetHelper on the application connection string, with the caller supplying the SqlParameter
 * array. The POPD and PEPO methods form parallel pairs that differ only in the DAL call or
 * procedure they reach.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL {
    public class ShipmentEquipmentBLL : GenericBLL<ShipmentEquipment, ShipmentEquipmentDAL, int, ShipmentEquipment> {

        /// <summary>
        /// Created once per BLL instance and shared by every forwarding method, so no method builds
        /// its own DAL.
        /// </summary>
        private ShipmentEquipmentDAL objShipmentEquipmentDAL = new ShipmentEquipmentDAL();

        public ShipmentEquipmentBLL(LoginInfo loginInfo) : base(loginInfo) {

        }

        /// <summary>
        /// Indica si el numero de equipo existe
        /// </summary>
        /// <param name="objSEquipment"> un objeto que contiene el numero de equipo</param>      
        /// <returns>un valor int</returns>
        public int ExistsShipmentEquipmentByEquipmentNumberForEquipment(ShipmentEquipment objSEquipment)
        {

            return objShipmentEquipmentDAL.ExistsShipmentEquipmentByEquipmentNumberForEquipment(objSEquipment);
        }

        /// <summary>
        /// POPD counterpart of the check above; the int result is returned exactly as the DAL gives
        /// it.
        /// </summary>
        public int ExistsShipmentEquipmentByEquipmentNumberForPOPD(ShipmentEquipment objSEquipment)
        {

            return objShipmentEquipmentDAL.ExistsShipmentEquipmentByEquipmentNumberForPOPD(objSEquipment);
        }

        /// <summary>
        /// PEPO counterpart of the same check, also returning the DAL's int unchanged.
        /// </summary>
        public int ExistsShipmentEquipmentByEquipmentNumberForPEPO(ShipmentEquipment objSEquipment)
        {

            return objShipmentEquipmentDAL.ExistsShipmentEquipmentByEquipmentNumberForPEPO(objSEquipment);
        }




        public ShipmentEquipment SelectShipmentEquipmentByIdShipmentEquipment(int idSE)
        {

            return objShipmentEquipmentDAL.SelectShipmentEquipmentByIdShipmentEquipment(idSE);
        }



        /// <summary>
        /// Returns only ids, not full objects; each can be loaded with the lookup by id above.
        /// </summary>
        public IList<int> SelectIdsShipmentEquipmentByShipmentTraficoEquipment(int idSTE)
        {

            return objShipmentEquipmentDAL.SelectIdsShipmentEquipmentByShipmentTraficoEquipment(idSTE);
        }

        public IList<int> SelectIdsShipmentEquipmentByShipmentTraficoPOPD(int idSTPOPD)
        {

            return objShipmentEquipmentDAL.SelectIdsShipmentEquipmentByShipmentTraficoPOPD(idSTPOPD);
        }

        /// <summary>
        /// Parameter names and order must match what the stored procedure expects, since the array
        /// is passed on unchecked; any exception is rethrown to the caller.
        /// </summary>
        public DataSet SelectEquipmentPOPD(SqlParameter[] parameters)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                    CommandType.StoredProcedure,
                                    "dbo.GetShipmentEquipmentPOPDByIdShipmentTrafico",
                                    parameters);
            }
            catch (Exception error)
            {
                throw error;
            }

        }

        /// <summary>
        /// PEPO counterpart of the query above, with the same rules for the parameter array.
        /// </summary>
        public DataSet SelectEquipmentPEPO(SqlParameter[] parameters)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                    CommandType.StoredProcedure,
                                    "dbo.GetShipmentEquipmentPEPOByIdShipmentTrafico",
                                    parameters);
            }
            catch (Exception error)
            {
                throw error;
            }

        }


         public IList<ShipmentEquipment> SelectShipmentEquipmentByIdShipmentTraficoPOPD(int idPOPD)
        {
            return objShipmentEquipmentDAL.SelectShipmentEquipmentByIdShipmentTraficoPOPD(idPOPD);
        }


         public IList<ShipmentEquipment> SelectShipmentEquipmentByIdShipmentTraficoPEPO(int idPEPO)
         {
             return objShipmentEquipmentDAL.SelectShipmentEquipmentByIdShipmentTraficoPEPO(idPEPO);
         }


         /// <summary>
         /// Count for the given POPD id as reported by the DAL; SelectCountPEPO below mirrors it
         /// for PEPO.
         /// </summary>
         public int SelectCountPOPD(int idSTPOPD)

         {
             return objShipmentEquipmentDAL.SelectCountPOPD(idSTPOPD);
         }

         public int SelectCountPEPO(int idSTPEPO)

         {
             return objShipmentEquipmentDAL.SelectCountPEPO(idSTPEPO);
         }

    }
}
