/*
 * Data access for pre-package contents. The constructor sets six inherited statement names:
 * select, object select, insert, update and both physical deletes. Three methods add replicate,
 * copy and grid queries, each setting mapper from Mapper.Instance() when it is null.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PrePackageContentDAL.
    /// </summary>
    public class PrePackageContentDAL : GenericDAL<PrePackageContent, int, PrePackageContentFinder>
    {
        public PrePackageContentDAL()
        {
            selectString = "SelectPrePackageContent";
            selectObjectString = "SelectObjectPrePackageContent";
            insertString = "InsertObjectPrePackageContent";
            updateString = "UpdateObjectPrePackageContent";
            physicalDeleteString = "PhysicalDeletePrePackageContent";
            physicalDeleteObjectString = "PhysicalDeleteObjectPrePackageContent";
        }
        public void ReplicatePackageContent(PrePackageContent param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Runs through QueryForObject and discards the result, so the statement's database
            // work is all the caller gets. CopyPackageContent below works the same way.
            mapper.QueryForObject("ReplicatePackageContent", param);
        }
        public void CopyPackageContent(PrePackageContent param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.QueryForObject("CopyPackageContent", param);
        }
        public virtual IList<PrePackageContent> SelectPrePackageContentGrid(PrePackageContentFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<PrePackageContent> returnIList = mapper.QueryForList<PrePackageContent>("SelectPrePackageContentGrid", param);
            return returnIList;
        }
    }
}
