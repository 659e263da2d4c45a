/*
 * Reads ServiceRate rows through the iBATIS mapper and picks one of two mapped statements
 * depending on whether the finder carries a current rate. The constructor fills the inherited
 * statement-name fields.
 */
using System.Collections;
using System.Data.SqlClient;
using SupplyTrack.Objects; 
using IBatisNet.DataMapper;
using IBatisNet.Common.Pagination;
using SupplyTrack.Exceptions;
using SupplyTrack.Logic;

namespace SupplyTrack.DAL
{
    public class ServiceRateDAL : GenericDAL<ServiceRate, int, ServiceRateFinder>
    {
        public ServiceRateDAL()
        {
            this.selectString = "SelectServiceRate";
            this.selectObjectString = "SelectObjectServiceRate";
            this.insertString = "InsertObjectServiceRate";
            this.updateString = "UpdateObjectServiceRate";
            this.physicalDeleteString = "PhysicalDeleteServiceRate";
        }

        public override System.Collections.Generic.IList<ServiceRate> Select(ServiceRateFinder param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            // Reset on every call because selectString is an instance field. Without this, an
            // earlier current-rate query would leave later plain queries switched to the other
            // statement.
            selectString = "SelectServiceRate";
            if (param.CurrentServiceRate != null)
                selectString = "SelectCurrentServiceRate";
            return mapper.QueryForList<ServiceRate>(selectString, param);
        }
    }
}
