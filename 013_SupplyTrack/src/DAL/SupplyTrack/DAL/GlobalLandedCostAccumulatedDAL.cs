/*
 * Sets only the list-select statement name for the generic data access of accumulated global
 * landed cost records; the string must match the mapped statement id exactly.
 */
#region Librarys
using System;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.Common.Logging;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
#endregion

namespace SupplyTrack.DAL
{
    public class GlobalLandedCostAccumulatedDAL : GenericDAL<GlobalLandedCostAccumulated, Int32, GlobalLandedCostAccumulatedFinder>
    {
        public GlobalLandedCostAccumulatedDAL()
        {
            selectString = "SelectGlobalLandenCost";
        }
    }
}
