/*
 * Data access for ShipCompany records, built on the generic DAL and searched with
 * ShipCompanyFinder.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// ShipCompany Data Access Layer
    /// </summary>
    public class ShipCompanyDAL : GenericDAL<ShipCompany, Int32, ShipCompanyFinder>
    {

        /// <summary>
        /// Names the statement for each inherited operation; delete is physical, and no logical
        /// delete name is set.
        /// </summary>
        public ShipCompanyDAL()
            : base()
        {
            selectString = "SelectShipCompany";
            selectObjectString = "SelectObjectShipCompany";
            insertString = "InsertObjectShipCompany";
            updateString = "UpdateObjectShipCompany";
            physicalDeleteString = "PhysicalDeleteShipCompany";
        }
        
    }
}
