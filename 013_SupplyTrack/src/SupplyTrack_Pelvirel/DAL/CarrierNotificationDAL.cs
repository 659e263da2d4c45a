/*
 * Fetches CarrierNotification rows through one named IBatisNet statement, using a finder as the
 * parameter. The class has no base class and no mapper field, and it is internal because it has no
 * access modifier.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    ///<summary>
    ///CarrierNotification
    ///Implements data management.
    ///</summary>
    class CarrierNotificationDAL
    {    
        #region Select

        /// <summary>
        /// Select by parameters
        /// </summary>
        /// <param name="param"></param>
        /// <returns>CarrierNotification</returns>
        public IList<CarrierNotification> SelectCarrier(CarrierNotificationFinder param)
        {

            // The mapper is a local variable, so every call obtains Mapper.Instance() afresh.
            ISqlMapper mapper = null;

            if (mapper == null)
                mapper = Mapper.Instance();
            
            try
            {
                return mapper.QueryForList<CarrierNotification>("SelectCarrierNotification", param);
            }
            catch (Exception ex)
            {
                // Exceptions from the query reach the caller.
                throw ex;
            }

        }

        #endregion

    }
}
