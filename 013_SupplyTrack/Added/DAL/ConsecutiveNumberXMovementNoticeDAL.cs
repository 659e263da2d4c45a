// Written for the build: data access of ConsecutiveNumberXMovementNotice (its statements in the ConsecutiveNumberXMovementNotice SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Keeps ConsecutiveNumberXMovementNotice rows. One query lists the rows for a given idPatente,
    /// and one update rewrites a passed row through the StarEnd statement.
    /// </summary>
    public class ConsecutiveNumberXMovementNoticeDAL : GenericDAL<ConsecutiveNumberXMovementNotice, int, ConsecutiveNumberXMovementNotice>
    {
        public ConsecutiveNumberXMovementNoticeDAL()
        {
            selectString = "SelectConsecutiveNumberXMovementNotice";
            selectObjectString = "SelectObjectConsecutiveNumberXMovementNotice";
            insertString = "InsertObjectConsecutiveNumberXMovementNotice";
            updateString = "UpdateObjectConsecutiveNumberXMovementNotice";
            physicalDeleteString = "PhysicalDeleteConsecutiveNumberXMovementNotice";
        }

        public IList<ConsecutiveNumberXMovementNotice> SelectConsecutiveNumberMovementNoticeByIdPatente(int idPatente)
        {
            return Map.QueryForList<ConsecutiveNumberXMovementNotice>("SelectConsecutiveNumberMovementNoticeByIdPatente", idPatente);
        }

        /// <summary>
        /// Updates from the passed object through UpdateConsecutiveNumberXMovementNoticeStarEnd.
        /// The affected-row count is dropped, so an object that matches no row changes nothing and
        /// raises no error.
        /// </summary>
        public void UpdateConsecutiveNumberXMovementNoticeStarEnd(ConsecutiveNumberXMovementNotice obj)
        {
            Map.Update("UpdateConsecutiveNumberXMovementNoticeStarEnd", obj);
        }
    }
}
