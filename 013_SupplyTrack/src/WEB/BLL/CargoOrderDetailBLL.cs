/*
 * Query wrapper for cargo order details. It holds one CargoOrderDetailDAL in a field and passes
 * each call straight to it, so the results mean what the data layer returns.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CargoOrderDetailBLL : GenericBLL<CargoOrderDetail, CargoOrderDetailDAL, int, CargoOrderDetail>
    {
        /// <summary>
        /// Created with the BLL and reused by every method.
        /// </summary>
        private CargoOrderDetailDAL objCargoOrderDetailDAL = new CargoOrderDetailDAL();

        public CargoOrderDetailBLL(LoginInfo li) : base(li) { }
        /// <summary>
        /// Se realiza la busqueda del detalle de una orden carga.
        /// </summary>
        public IList<CargoOrderDetail> SelectCargoOrderDetailByIdCargoOrder(int param)
        {
            // Only this method logs errors via ErrorLogBLL and returns null instead of throwing;
            // the other methods let exceptions propagate.
            try
            {
                return this.objCargoOrderDetailDAL.SelectCargoOrderDetailByIdCargoOrder(param);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);

                return null;
            }
        }

        public Boolean ExistsCargoOrderByIdPortEntryDetail(CargoOrderDetail param)
        {
            return this.objCargoOrderDetailDAL.ExistsCargoOrderByIdPortEntryDetail(param);
        }

        public Boolean ExistsBundleScanned(CargoOrderDetail param)
        {
            return objCargoOrderDetailDAL.ExistsBundleScanned(param);
        }

        public Boolean IsBlocked(int idCargoOrderDetail)
        {
            return this.objCargoOrderDetailDAL.IsBlocked(idCargoOrderDetail);
        }

        public int SelectIdShipmentTraficoByIdCargoOrderDetail(int id)
        {
            return this.objCargoOrderDetailDAL.SelectIdShipmentTraficoByIdCargoOrderDetail(id);
        }
    }
}
