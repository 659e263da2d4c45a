/*
 * Data access for movement notice number patterns: the generic DAL with custom insert and update
 * statements, plus two mapped queries.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public partial class MovementNoticeNumberPatternDAL : GenericDAL<MovementNoticeNumberPattern, int, MovementNoticeNumberPattern>
    {
        public MovementNoticeNumberPatternDAL()
        {
            insertString = "insertMovementNoticeNumberPattern";
            updateString = "updateMovementNoticeNumberPattern";
        }
        public bool ExistMovementNumberCompany(MovementNoticeNumberPattern obj)
        {
            // The mapper is taken from Mapper.Instance() on first use, and the query passes the
            // whole pattern object as the parameter of the existence check.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistMovementNoticeNumberPattern", obj);
        }

        public MovementNoticeNumberPattern SelectMovementNoticeNumberPattern(MovementNoticeNumberPattern obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<MovementNoticeNumberPattern>("selectMovementNoticeNumberPattern", obj);
        }
    }
}
