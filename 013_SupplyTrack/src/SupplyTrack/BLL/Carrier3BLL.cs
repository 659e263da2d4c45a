/*
 * Business access for Carrier3 records. Generic operations come from GenericBLL, and the two
 * lookups here each build a fresh Carrier3DAL, assign it no mapper, and pass the caller's Carrier3
 * straight through as the filter.
 */
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;

using log4net;
using System.Web;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class Carrier3BLL:GenericBLL<Carrier3,Carrier3DAL ,int,Carrier3Finder>
    {
        public Carrier3BLL(LoginInfo info)
            :base(info)
        { 
        
        }

        public IList<Carrier3> SelectCarrier(Carrier3 param) {

            Carrier3DAL dal = new Carrier3DAL();
            
            return dal.SelectCarrier(param);
        }
        public Carrier3 SelectCarrierByName(Carrier3 param)
        {

            Carrier3DAL dal = new Carrier3DAL();
            
            return dal.SelectCarrierByName(param);
        }
    }
}
