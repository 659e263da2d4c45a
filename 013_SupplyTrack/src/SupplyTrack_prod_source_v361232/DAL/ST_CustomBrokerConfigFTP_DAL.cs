/*
 * Data access for custom broker FTP configurations. Each method runs one named iBATIS.NET mapped
 * statement, passing either a filter object or an integer id, and returns the list, the single
 * object or nothing, as that statement yields. All methods share the inherited mapper field, which
 * is filled on first use.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class CustomBrokerConfigFTPDAL : GenericDAL<CustomBrokerConfigFTP, int, CustomBrokerConfigFTP>
    {
        public CustomBrokerConfigFTPDAL()
            : base()
        {
        }

        public IList<CustomBrokerConfigFTP> SelectCustomBrokerConfigFTP(CustomBrokerConfigFTP objCBConfigFTP)
        {
            // Lazy setup: Mapper.Instance() returns the default iBATIS.NET mapper, which is built
            // from its configuration on the first call. Every method repeats this check, so any of
            // them can be the first one called.
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomBrokerConfigFTP>("SelectCustomBrokerConfigFTP", objCBConfigFTP);
        }

        public CustomBrokerConfigFTP SelectObjectCustomBrokerConfigFTP(int IdCustomBrokerConfigFTP)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<CustomBrokerConfigFTP>("SelectObjectCustomBrokerConfigFTP", IdCustomBrokerConfigFTP);
        }

        /// <summary>
        /// Unlike the other single-object lookup, this one is keyed by a partial shipment id rather
        /// than by a configuration id.
        /// </summary>
        public CustomBrokerConfigFTP SelectFTPSettings(int IdPartialShipment)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<CustomBrokerConfigFTP>("SelectFTPSettings", IdPartialShipment);
        }

        public void UpdateCustomBrokerConfigFTP(CustomBrokerConfigFTP objCBConfigFTP)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCustomBrokerConfigFTP", objCBConfigFTP);
        }

        public void InsertCustomBrokerConfigFTP(CustomBrokerConfigFTP objCBConfigFTP)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertCustomBrokerConfigFTP", objCBConfigFTP);
        }

        public void DeleteCustomBrokerConfigFTP(int IdCustomBrokerConfigFTP)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteCustomBrokerConfigFTP", IdCustomBrokerConfigFTP);
        }


    }
}
