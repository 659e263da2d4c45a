using System.Web;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


/// <summary>
/// CatCostCenters: Regla de negocio de la entidad CatCostCenter
/// </summary>
namespace SupplyTrack.BLL
{
    public class CatCostCenterBLL : GenericCatalogBLL<CatCostCenter, CatCostCenterDAL, int, CatalogFinder>
    {
        public CatCostCenterBLL(LoginInfo info) : base(info) { }
    }
}
