// Written for the build: data access of YMSReceptionDetail (its statements in the YMSReceptionDetail SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// YMSReceptionDetailFinder is the finder type, the same type SelectYMSReceptionDetailException
    /// takes as its parameter.
    /// </summary>
    public class YMSReceptionDetailDAL : GenericDAL<YMSReceptionDetail, int, YMSReceptionDetailFinder>
    {
        public YMSReceptionDetailDAL()
        {
            selectString = "SelectYMSReceptionDetail";
            selectObjectString = "SelectObjectYMSReceptionDetail";
            insertString = "InsertObjectYMSReceptionDetail";
            updateString = "UpdateObjectYMSReceptionDetail";
            physicalDeleteString = "PhysicalDeleteYMSReceptionDetail";
            // Besides the two physical delete ids, a logical delete statement id is set here.
            logicalDeleteString = "LogicalDeleteYMSReceptionDetail";
            physicalDeleteObjectString = "PhysicalDeleteObjectYMSReceptionDetail";
        }

        public IList<YMSReceptionDetail> SelectYMSReceptionDetailByLocation(int idYmsLocation)
        {
            // The bare location id is the parameter object, so the SqlMap statement must take a
            // single int parameter.
            return Map.QueryForList<YMSReceptionDetail>("SelectYMSReceptionDetailByLocation", idYmsLocation);
        }

        public IList<YMSReceptionDetail> SelectYMSReceptionDetailException(YMSReceptionDetailFinder finder)
        {
            // The finder's properties are the statement's parameters; which rows count as
            // exceptions is decided in the SqlMap.
            return Map.QueryForList<YMSReceptionDetail>("SelectYMSReceptionDetailException", finder);
        }
    }
}
