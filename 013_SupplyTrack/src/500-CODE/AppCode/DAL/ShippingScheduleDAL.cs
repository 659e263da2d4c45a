/*
 * Data-access class for ShippingSchedule rows on GenericDAL, searched with ShippingScheduleFinder;
 * the constructor assigns the mapped statement ids for each operation.
 */
using System;
using System.Data.SqlClient;
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Summary description for ShippingScheduleDAL.
	/// </summary>
    public class ShippingScheduleDAL : GenericDAL<ShippingSchedule, Int32, ShippingScheduleFinder>
	{
		/// <summary>
		/// Both a per-object and a bulk physical delete statement are named, next to a logical
		/// delete for a single object.
		/// </summary>
		public ShippingScheduleDAL()
        {
            selectString = "SelectShippingSchedule";
            insertString = "InsertObjectShippingSchedule";
            logicalDeleteObjectString = "LogicalDeleteObjectShippingSchedule";
            updateString = "UpdateObjectShippingSchedule";
            physicalDeleteObjectString = "PhysicalDeleteObjectShippingSchedule";
            physicalDeleteString = "PhysicalDeleteShippingSchedule";
            selectObjectString = "SelectObjectShippingNotice";
        }
    }
}
