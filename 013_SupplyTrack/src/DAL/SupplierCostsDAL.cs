/*
 * Adds one supplier list query on top of the generic supplier-costs access, and the constructor
 * only sets the select statement name.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class SupplierCostsDAL : GenericDAL<SupplierCosts, int, SupplierCostsFinder>
    {
        public SupplierCostsDAL()
            : base()
        {
            this.selectString = "SelectSupplierCost";
        }

        public IList<SupplierCosts> SelectSupplier()
        {
            string query = string.Empty;
            int id = -1; ;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "selectSupplier";
            // The statement always receives the fixed id -1 as its parameter.
            return mapper.QueryForList<SupplierCosts>(query, id);
        }
    }

}
