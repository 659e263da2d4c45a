using System.Web;
using System.Runtime.Serialization.Json;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

/// <summary>
/// CatPackageTypeBLL: Regla de negocio de la entidad CatPackageType
/// </summary>
namespace SupplyTrack.BLL
{
    public class CatPackageTypeBLL : GenericCatalogBLL<CatPackageType, CatPackageTypeDAL, int, CatalogFinder>
    {
        public CatPackageTypeBLL(LoginInfo info) : base(info) { }
    }
}
