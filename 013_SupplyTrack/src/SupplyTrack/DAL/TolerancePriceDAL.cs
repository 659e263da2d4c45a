/*
 * Reads and maintains TolerancePrice rows through iBATIS.NET, with the same class used as entity,
 * finder type and parameter. The constructor binds only the inherited select id. The company
 * query, delete, insert and update name their statements inline and create the inherited mapper
 * from Mapper.Instance() if it is still null.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class TolerancePriceDAL : GenericDAL<TolerancePrice, int, TolerancePrice > 
    {
        public TolerancePriceDAL()
            : base()
        {
            this.selectString = "SelectTolerance";
        }

        public IList<TolerancePrice> SelectToleranceByCompany(TolerancePrice param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TolerancePrice>("SelectToleranceByCompany", param);
        }

        public void DeleteTolerance(TolerancePrice param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteTolerance", param);

        }

        public void InsertTolerance(TolerancePrice param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertTolerance", param);

        }

        public void UpdateTolerance(TolerancePrice param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateTolerance", param);
        }
    }
}
