/*
 * Ties the generic business layer to ShipCompany, its DAL, int keys and finder, adding only a
 * constructor.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class ShipCompanyBLL : GenericBLL<ShipCompany, ShipCompanyDAL, int, ShipCompanyFinder>
    {
        public ShipCompanyBLL(LoginInfo li)
            : base(li)
        { }
    }
}
