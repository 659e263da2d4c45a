/*
 * DAL for consecutive numbers tied to payment requisitions. It inserts a record, lists the records
 * for a patente id, and updates a record's start and end values. Each method creates the shared
 * mapper on first use and runs one mapped statement with its argument unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ConsecutiveNumberXPaymentRequisitionDAL : GenericDAL<ConsecutiveNumberXPaymentRequisition, int, ConsecutiveNumberXPaymentRequisition>
    {
        #region public methods

        public void InsertConsecutiveNumberArchivoPago(ConsecutiveNumberXPaymentRequisition obj)
        {
            // The same lazy initialization repeats in each method, so any of them can be the first
            // to run.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Insert("InsertConsecutiveNumberArchivoPago", obj);

        }

        public IList<ConsecutiveNumberXPaymentRequisition> SelectConsecutiveNumberArchivoPagoByIdPatente(int IdPatente)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<ConsecutiveNumberXPaymentRequisition>("SelectConsecutiveNumberArchivoPagoByIdPatente", IdPatente);
        }

        public void UpdateConsecutiveNumberXArchivoPagoStarEnd(ConsecutiveNumberXPaymentRequisition obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateConsecutiveNumberXArchivoPagoStarEnd", obj);
        }

        #endregion
    }
}
