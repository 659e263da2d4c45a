// Written for the build: business logic of COVEInfoDetail over COVEInfoDetailDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class COVEInfoDetailBLL : GenericBLL<COVEInfoDetail, COVEInfoDetailDAL, int, COVEInfoDetail>
    {
        public COVEInfoDetailBLL(LoginInfo li) : base(li) { }

        public void DeleteByIdCOVEInfo(int idCOVEInfo)
        {
            new COVEInfoDetailDAL() { Map = mapper }.DeleteByIdCOVEInfo(idCOVEInfo);
        }
    }
}
