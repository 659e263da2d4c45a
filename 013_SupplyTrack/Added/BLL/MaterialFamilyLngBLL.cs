// Written for the build: business logic of MaterialDescriptionLng over MaterialFamilyLngDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class MaterialFamilyLngBLL : GenericBLL<MaterialDescriptionLng, MaterialFamilyLngDAL, int, MaterialDescriptionLngFinder>
    {
        public MaterialFamilyLngBLL(LoginInfo li) : base(li) { }
    }
}
