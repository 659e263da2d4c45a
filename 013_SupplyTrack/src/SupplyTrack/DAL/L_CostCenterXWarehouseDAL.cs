/*
 * Data access for CostCenterXWarehouse records; the generic DAL is given mapped statement names
 * for select and insert only.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CostCenterXWarehouseDAL : GenericDAL<CostCenterXWarehouse, Int32, CostCenterXWarehouseFinder>
    {
        public CostCenterXWarehouseDAL()
            : base()
        {
            selectString = "SelectCostCenterXWarehouse";
            insertString = "InsertCostCenterXWarehouse";
        }
    }
}
