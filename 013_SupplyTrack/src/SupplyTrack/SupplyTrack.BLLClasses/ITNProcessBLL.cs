/*
 * Business-layer class for ITNProcess records that inherits the GenericBLL operations. It adds
 * three calls, and each one creates a new ITNProcessDAL and forwards its id to the DAL method of
 * the same name. One call deletes by partial-shipment id. Two return the DAL's yes/no answer for a
 * pedimento id or a pedimento detail id.
 */
using System;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ITNProcessBLL : GenericBLL<ITNProcess, ITNProcessDAL, int, ITNProcess>
    {
        public ITNProcessBLL(LoginInfo loginInfo) : base(loginInfo) { }
        /// <summary>
        /// None of these methods catch exceptions, so DAL failures reach the caller directly.
        /// </summary>
        public void DeleteITNByIdPartialShipment(int IdPartialShipment)
        {
            ITNProcessDAL objITNProcessDAL = new ITNProcessDAL();
            objITNProcessDAL.DeleteITNByIdPartialShipment(IdPartialShipment);
        }

        public Boolean IsPedimentoRelatedToAShipmentWithITN(int IdPrepedimento)
        {
            ITNProcessDAL objITNProcessDAL = new ITNProcessDAL();
            return objITNProcessDAL.IsPedimentoRelatedToAShipmentWithITN(IdPrepedimento);
        }

        public Boolean IsDetallePedimentoRelatedToAShipmentWithITN(int IdDetallePrepedimento)
        {
            ITNProcessDAL objITNProcessDAL = new ITNProcessDAL();
            return objITNProcessDAL.IsDetallePedimentoRelatedToAShipmentWithITN(IdDetallePrepedimento);
        }
    }
}
