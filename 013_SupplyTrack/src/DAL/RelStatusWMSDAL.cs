/*
 * Gives data access to RelStatusWMS entities through the generic DAL, overriding only the mapped
 * select statement name.
 */
using SupplyTrack.Objects;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL.Utility;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class RelStatusWMSDAL : GenericDAL<RelStatusWMS, int, RelFinder>
    {
        public RelStatusWMSDAL() : base()
        {
            selectString = "SelectRelStatusWMSStatusWMS";
        }
    }
}
