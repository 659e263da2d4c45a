/*
 * Catalog business logic for CatPPMConcept, inheriting every operation unchanged from the generic
 * catalog base.
 */
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CatPPMConceptBLL : GenericCatalogBLL<CatPPMConcept, CatPPMConceptDAL, int, CatalogFinder>
    {
        public CatPPMConceptBLL(LoginInfo info) : base(info) { }
    }
}
