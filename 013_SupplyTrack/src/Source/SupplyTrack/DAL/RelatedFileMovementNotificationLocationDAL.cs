/*
 * Data access for RelatedFileMovementNoticeLocation records: the constructor gives the generic
 * base DAL the mapped statement names for select, single-object select, update, insert and
 * physical delete, and an extra query checks for an existing record.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelatedFileMovementNoticeLocationDAL : GenericDAL<RelatedFileMovementNoticeLocation, int, RelatedFileMovementNoticeLocation>
    {
        public RelatedFileMovementNoticeLocationDAL()
            :base()
	    {
            this.selectString = "SelectRelatedFileMovementNoticeLocation";
            this.selectObjectString = "SelectObjectRelatedFileMovementNoticeLocation";
            this.updateString = "UpdateRelatedFileMovementNoticeLocation";
            this.insertString = "InsertRelatedFileMovementNoticeLocation";
            this.physicalDeleteString = "DeleteObjectRelatedFileMovementNoticeLocation";
	    }

        public int ExistsRelatedFileMNL(RelatedFileMovementNoticeLocation obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // QueryForObject<int> expects the ExistsRelatedFileMNL statement to return one scalar;
            // what the number means is set by the mapped SQL, not here.
            return mapper.QueryForObject<int>("ExistsRelatedFileMNL", obj);
        }
    }
}
