/*
 * Data access for RelatedFileMovementNotice records. The constructor names the IBatisNet
 * statements for the standard operations. Two extra methods check whether a record exists and
 * remove every record tied to a movement notice.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class RelatedFileMovementNoticeDAL : GenericDAL<RelatedFileMovementNotice, int, RelatedFileMovementNotice>
    {
        public RelatedFileMovementNoticeDAL()
        {
            selectString = "SelectRelatedFileMovementNotice";
            selectObjectString = "SelectObjectRelatedFileMovementNotice";
            updateString = "UpdateRelatedFileMovementNotice";
            insertString = "InsertRelatedFileMovementNotice";
            physicalDeleteString = "DeleteObjectRelatedFileMovementNotice";
        }
        public int ExistsRelatedFileMovementNotice(RelatedFileMovementNotice obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            int result = mapper.QueryForObject<int>("ExistsRelatedFileMovementNotice", obj);
            return result;
        }
        public void DeleteAllRelatedFileMovementNoticeByIdMovementNotice(int idMovementNotice)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The delete runs through QueryForObject and its int result is discarded, so callers
            // get no count of removed rows.
            mapper.QueryForObject<int>("DeleteAllRelatedFileMovementNoticeByIdMovementNotice", idMovementNotice);
        }
    }
}
