// Written for the build: business logic of Buyer over BuyerDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class BuyerBLL : GenericBLL<Buyer, BuyerDAL, string, BuyerFinder>
    {
        public BuyerBLL(LoginInfo li) : base(li) { }
    }
}
