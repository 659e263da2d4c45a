// Written for the build: data access of RelPackingListDetailRelCargoReleaseDetailReceptionDetail (its statements in the RelPackingListDetailRelCargoReleaseDetailReceptionDetail SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Only the constructor is declared; callers reach the data through the inherited members with
    /// the statement ids set below, with RelFinder as the finder type.
    /// </summary>
    public class RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL : GenericDAL<RelPackingListDetailRelCargoReleaseDetailReceptionDetail, int, RelFinder>
    {
        public RelPackingListDetailRelCargoReleaseDetailReceptionDetailDAL()
        {
            // These ids must match statement ids in the SqlMap; physicalDeleteString and
            // physicalDeleteObjectString name two separate statements, so each can be changed
            // without the other.
            selectString = "SelectRelPackingListDetailRelCargoReleaseDetailReceptionDetail";
            selectObjectString = "SelectObjectRelPackingListDetailRelCargoReleaseDetailReceptionDetail";
            insertString = "InsertObjectRelPackingListDetailRelCargoReleaseDetailReceptionDetail";
            updateString = "UpdateObjectRelPackingListDetailRelCargoReleaseDetailReceptionDetail";
            physicalDeleteString = "PhysicalDeleteRelPackingListDetailRelCargoReleaseDetailReceptionDetail";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelPackingListDetailRelCargoReleaseDetailReceptionDetail";
        }
    }
}
