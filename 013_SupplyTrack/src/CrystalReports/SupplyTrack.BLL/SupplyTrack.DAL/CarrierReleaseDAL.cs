/*
 * Wraps the carrier-release SQL map statements. Each method first obtains the shared iBATIS.NET
 * mapper if it is not set yet. It then passes a CarrierRelease object as the parameter to one
 * named select, insert or update statement. The same type serves as entity and finder, so the
 * object sent to a query carries whatever fields the mapped SQL filters on. No method here begins
 * or commits a transaction, and the write methods return nothing to the caller.
 */
namespace SupplyTrack.DAL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using IBatisNet.Common;
    using IBatisNet.DataMapper;
    using global::Brimelor.Shared;

    using SupplyTrack.Objects;

    /// <summary>
    /// DataAccess Object (DAO).
    /// </summary>
    public class CarrierReleaseDAL : GenericDAL<SupplyTrack.Objects.CarrierRelease, int, SupplyTrack.Objects.CarrierRelease>
    {
        public CarrierReleaseDAL()
        {
            // Replaces the inherited list statement id with the statement that returns all carrier
            // releases.
            this.selectString = "SelectAllCarrierRelease";
        }
        public IList<SupplyTrack.Objects.CarrierRelease> SelectDefaultCarrier(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // What makes a carrier the default is decided entirely in the mapped SQL; this method
            // returns every row the statement yields.
            return mapper.QueryForList<SupplyTrack.Objects.CarrierRelease>("SelectDefaultCarrier", param);
        }
        public void UpdateCarrier(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The affected-row count returned by Update is discarded, so an update that matches no
            // row ends without any signal to the caller.
            mapper.Update("UpdateCarrier", param);
        }
        public IList<SupplyTrack.Objects.CarrierRelease> SelectAuthorizedDate(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.CarrierRelease>("SelectAuthorizedDate", param);
        }

        public IList<SupplyTrack.Objects.CarrierRelease> BLRelatedRelease(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.CarrierRelease>("BLRelatedRelease", param);
        }
        public IList<SupplyTrack.Objects.CarrierRelease> SelectCarrierReleaseDefinite(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SupplyTrack.Objects.CarrierRelease>("SelectCarrierReleaseDefinite", param);
        }
        public void InsertPickupConfirmation(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertPickupConfirmation", param);
        }
        /// <summary>
        /// This insert and InsertPickupConfirmation take the same parameter type but run two
        /// different mapped statements, so callers choose the statement by method.
        /// </summary>
        public void InsertCargoPickupConfirmation(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("InsertCargoPickupConfirmation", param);
        }
        public void UpdatePickupConfirmation(SupplyTrack.Objects.CarrierRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // As with UpdateCarrier, the row count is dropped here.
            mapper.Update("UpdatePickupConfirmation", param);
        }     
    }
}
