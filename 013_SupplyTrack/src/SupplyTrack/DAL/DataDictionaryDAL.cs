/*
 * Reads data-dictionary tables and columns through named iBATIS statements. Each method falls back
 * to the global IBatisNet mapper instance when no mapper has been assigned, then passes the finder
 * to its statement. Single-row lookups use QueryForObject, and the per-table column list uses
 * QueryForList.
 */
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Description: <para>Class that performs data access for associated DataDictionary object.</para>
	/// </summary>
    public class DataDictionaryDAL : GenericDAL<DataDictionary, int, DataDictionaryFinder>
    {
        public DataDictionaryDAL()
            : base()
        {
        }

        public DDColumn SelectColumnByPublicCode(DataDictionaryFinder param)
        {
            // An assigned mapper is kept, so a caller that set one gets its session. Otherwise the
            // singleton from Mapper.Instance() is stored and reused by later calls on this object.
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DDColumn>("SelectColumnByPublicCode", param);
           
        }

        public DDColumn SelectColumnByID(DataDictionaryFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DDColumn>("SelectColumnByID", param);
          
        }

          public DDTable SelectTableByID(DataDictionaryFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DDTable>("SelectTableByID", param);
           
        }

            public IList<DDColumn> SelectColumnsByTableID(DataDictionaryFinder param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<DDColumn>("SelectColumnsByTableID", param);

        }
    }
}
