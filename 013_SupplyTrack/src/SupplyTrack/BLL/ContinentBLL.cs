/*
 * Continent business logic built wholly on GenericBLL, keyed by int with CatalogFinder as finder;
 * it adds no members.
 */
#region #using directives

using SupplyTrack.Objects;
using SupplyTrack.DAL;

#endregion

namespace SupplyTrack.BLL
{
    public class ContinentBLL : GenericBLL<Continent, ContinentDAL, int, CatalogFinder>
    {
        public ContinentBLL(LoginInfo li)
            : base(li)
        {
        }  
    }
}
