/*
 * Queries CustomQueryTable rows through iBATIS.NET, with the same class serving as entity, finder
 * type and query parameter. Each method sets the inherited mapper from Mapper.Instance() if it is
 * still null and then runs one named list statement. The two code lookups pass a null parameter,
 * so their statements take no input.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CustomQueryTableDAL : GenericDAL<CustomQueryTable, int, CustomQueryTable >
    {
        public CustomQueryTableDAL()
            : base()
        {
        }

        /// <summary>
        /// The statement binds whatever fields are set on param, and each result row maps back into
        /// the same type.
        /// </summary>
        public IList<CustomQueryTable> SelectTable(CustomQueryTable param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomQueryTable>("SelectTable", param);
        }


        public IList<CustomQueryTable> SelectColumn(CustomQueryTable param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomQueryTable>("SelectColumn", param);
        }

        public IList<CustomQueryTable> SelectColumnDescription(CustomQueryTable param)
        {
            
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomQueryTable>("SelectColumnDescription", param);
        }

        public IList<CustomQueryTable> SelectTableCode()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomQueryTable>("SelectTableCode", null);
        }

        public IList<CustomQueryTable> SelectColumnCode()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomQueryTable>("SelectColumnCode", null);
        }
    }
}
