/*
 * Data access for RelMaxMinConfigLocationTransportSupplier rows. The constructor names the
 * IBatisNet statements for the inherited operations, and one extra query lists these relations per
 * configuration through its own statement, using the same finder type.
 */
namespace SupplyTrack.DAL
{
    #region Using Directives
    using System.Collections.Generic;
    using System;
    using Brimelor.Shared.Exceptions;
    using Brimelor.Shared.Domains;
    using Brimelor.Shared.Utils;
    using Brimelor.Shared.Notification;
    using Brimelor.Shared.Notification.Log;    
    using IBatisNet.DataMapper;
    using SupplyTrack.Objects;
    #endregion

    public class RelMaxMinConfigLocationTransportSupplierDAL : GenericDAL<RelMaxMinConfigLocationTransportSupplier, Int32, RelMaxMinConfigLocationTransportSupplierFinder>
    {
       #region Constructores
        public RelMaxMinConfigLocationTransportSupplierDAL()
        {
            // Only the object-level physical delete is named, and no list-level or logical delete
            // statement is set.
            selectString = "SelectRelMaxMinConfigLocationTransportSupplier";
            selectObjectString = "SelectObjectRelMaxMinConfigLocationTransportSupplier";
            insertString = "InsertObjectRelMaxMinConfigLocationTransportSupplier";
            updateString = "UpdateObjectRelMaxMinConfigLocationTransportSupplier";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelMaxMinConfigLocationTransportSupplier";
        }
        #endregion


        /// <summary>
        /// Runs SelectRelMaxMinTransportSupplierXConfiguration directly and leaves selectString
        /// untouched, creating the mapper on first use.
        /// </summary>
        public IList<RelMaxMinConfigLocationTransportSupplier> SelectRelMaxMinTransportSupplierXConfiguration(RelMaxMinConfigLocationTransportSupplierFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<RelMaxMinConfigLocationTransportSupplier>("SelectRelMaxMinTransportSupplierXConfiguration", param);
        }
    }   
}
