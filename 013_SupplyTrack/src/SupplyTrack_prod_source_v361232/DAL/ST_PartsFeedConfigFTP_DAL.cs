/*
 * Reads and writes PartsFeedConfigFTP settings through named iBATIS.NET mapped statements. This
 * class has no base class and keeps its own mapper field, which each method fills on first use.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PartsFeedConfigFTPDAL
    {
        /// <summary>
        /// This stays null until the first method call assigns the default mapper; the same
        /// instance keeps using it after that.
        /// </summary>
        protected ISqlMapper mapper = null;

        public PartsFeedConfigFTP SelectPartsFeedConfigFTPByIdEntidad(int IdEntidad)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            
            return mapper.QueryForObject<PartsFeedConfigFTP>("SelectPartsFeedConfigFTPByIdEntidad", IdEntidad);
        }

        public void InsertPartsFeedConfigFTP(PartsFeedConfigFTP obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertPartsFeedConfigFTP", obj);
        }

        public void UpdatePartsFeedConfigFTP(PartsFeedConfigFTP obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePartsFeedConfigFTP", obj);
        }

        public void DeletePartsFeedConfigFTP(int IdPartsFeedConfigFTP)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeletePartsFeedConfigFTP", IdPartsFeedConfigFTP);
        }

        public IList<int> SelectCompaniesWithPartsFeedConfigFTP()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement needs no parameter object, so null is passed. The result is a list of
            // ints, one per row returned.
            return mapper.QueryForList<int>("SelectCompaniesWithPartsFeedConfigFTP", null);
        }
    }
}
