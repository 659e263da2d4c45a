/*
 * Runs ShipperReference lookups through IBatisNet: by id, by a ShipmentOf string and for
 * autocomplete. Only the insert statement id is registered for the inherited GenericDAL
 * operations.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ShipperReferenceDAL : GenericDAL<ShipperReference, Int32, ShipperReference>
    {
        public ShipperReferenceDAL()
        {
            insertString = "InsertShipperReference";
        }
        #region Queries

        /// <summary>
        /// Takes a whole ShipperReference as the filter, so the mapped statement decides which of
        /// its properties narrow the list.
        /// </summary>
        public IList<ShipperReference> SelectShipperReferencefAutocomplete(ShipperReference param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<ShipperReference>("SelectShipperReferencefAutocomplete", param);
        }

        public ShipperReference SelectShipperReferenceById(int objParam)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<ShipperReference>("SelectShipperReferenceById", objParam);
        }

        public IList<ShipperReference> SelectShipperReferenceByShipmentOf(string param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<ShipperReference>("SelectShipperReferenceByShipmentOf", param);
        }
        #endregion
    }
}
