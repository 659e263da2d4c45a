/*
 * Data access for WMSLocation through iBATIS DataMapper statements. The constructor names the
 * statements that the GenericDAL base uses for its select, insert, update and physical delete. The
 * extra query methods get Mapper.Instance() lazily when no mapper is set and then run their own
 * named statement.
 */
#region Using
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.DAL
{
    public class WMSLocationDAL : GenericDAL<WMSLocation, Int32, WMSLocationFinder>
    {
        #region builder
        public WMSLocationDAL()
        {
            selectString = "SelectWMSLocation";
            selectObjectString = "SelectObjectWMSLocation";
            insertString = "InsertObjectWMSLocation";
            updateString = "UpdateObjectWMSLocation";
            physicalDeleteString = "PhysicalDeleteObjectWMSLocation";
        }
        #endregion

        #region SelectWMSLocation
        /// <summary>
        /// Returns the single object mapped by the "SelectWMSReject" statement for this id.
        /// </summary>
        public WMSLocation SelectWMSReject(int idWMSLocation)
        {
            string cmdText = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            cmdText = "SelectWMSReject";

            return mapper.QueryForObject<WMSLocation>(cmdText, idWMSLocation);
        }

        public IList<WMSLocation> SelectWMSRejected()
        {
            // The statement always receives the fixed value -1 as its parameter.
            int companyID = -1;
            string cmdText = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            cmdText = "SelectWMSRejected";

            return mapper.QueryForList<WMSLocation>(cmdText, companyID);
        }

        public IList<WMSLocation> SelectWMSLocationXNumber(WMSLocationFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The whole finder object is passed as the statement's parameter.
            return mapper.QueryForList<WMSLocation>("SelectWMSLocationXNumber", finder);
        }
        #endregion
    }
}
