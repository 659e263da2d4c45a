/*
 * Declares two business classes that add no logic of their own: each closes the generic base over
 * an entity, its DAL, an int key and a finder, and passes the LoginInfo straight to the base
 * constructor.
 */
using SupplyTrack.Exceptions;
using SupplyTrack.Utilities;
using SupplyTrack.Objects;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

using System.Web;

namespace SupplyTrack.BLL
{
    public class SeaportBLL : GenericBLL<Seaport, DAL.SeaportDAL, int, SeaportFinder>
    {
        public SeaportBLL(LoginInfo li)
            :base(li)
        {
        }
    }

    public class RelFunctionsLOCODECityBLL : GenericBLL<RelFunctionsLOCODECity, DAL.RelFunctionsLOCODECityDAL, int, RelFinder>
    {
        public RelFunctionsLOCODECityBLL(LoginInfo info) : base(info)
        {
        }
    }
}
