/*
 * Lists inventory dashboard rows, choosing the mapped statement on each call from the finder's
 * IdLocation.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class InventoryDashboardDAL : GenericDAL<InventoryDashboard, int, InventoryDashboardFinder>
    {
        public InventoryDashboardDAL()
            : base()
        {
        }

        public override IList<InventoryDashboard> Select(InventoryDashboardFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            selectString = "SelectInventoryDashboardGeneral";
            // Any positive IdLocation switches to the per-location query, and 0 or a negative
            // value keeps the general one; for example, IdLocation 5 runs
            // SelectInventoryDashboardLocation.
            if (param.IdLocation > 0)
                selectString = "SelectInventoryDashboardLocation";
            
            return mapper.QueryForList<InventoryDashboard>(selectString, param);

        }


    }
}
