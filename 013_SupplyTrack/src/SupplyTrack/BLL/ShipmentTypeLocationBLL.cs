/*
 * Reads shipment types linked to locations, either by location id or by a catalog filter, through
 * one DAL instance held per business object. Failures are logged with the login info and become a
 * null result.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Business Container for Shipment Type Location
    /// </summary>
    public class ShipmentTypeLocationBLL : GenericBLL<ShipmentTypeLocation, ShipmentTypeLocationDAL, int, ShipmentTypeLocation>
    {
        #region DataAccess

        /// <summary>
        /// Created with the business object and reused by both queries.
        /// </summary>
        ShipmentTypeLocationDAL objShipmentTypeLocationDAL = new ShipmentTypeLocationDAL();
        #endregion

        #region Constructor

        public ShipmentTypeLocationBLL(SupplyTrack.Objects.LoginInfo li) : base(li) { }
        #endregion

        public IList<ShipmentTypeLocation> SelectShipmentTypeByIdLocation(int param)
        {
            try
            {
                return this.objShipmentTypeLocationDAL.SelectShipmentTypeByIdLocation(param);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                // Null signals a failure, as distinct from an empty list when nothing matches.
                return null;
            }
        }

        public IList<ShipmentTypeLocation> SelectCatalogShipmentType(ShipmentTypeLocation param)
        {
            try
            {
                return this.objShipmentTypeLocationDAL.SelectCatalogShipmentType(param);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                return null;
            }
        }
    }
}
