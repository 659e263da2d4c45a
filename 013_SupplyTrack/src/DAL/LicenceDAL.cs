/*
 * Data access for Licence, which is also its own finder type; only the select statement name is
 * set.
 */
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class LicenceDAL : GenericDAL<Licence, int, Licence>
    {
        public LicenceDAL() : base()
        {
            this.selectString = "SelectLicence";
        }
    }
}
