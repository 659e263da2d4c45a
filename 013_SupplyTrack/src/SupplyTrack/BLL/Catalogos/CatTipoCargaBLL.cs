#region

using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion

// Define las funciones de CatTipoCarga, así como las validaciones a cumplir y las transacciones a efectuar
namespace SupplyTrack.BLL
{
    public class CatCargoTypeBLL : GenericCatalogBLL<CatCargoType, CatCargoTypeDAL, int, CatalogFinder>
    {
        public CatCargoTypeBLL(LoginInfo info) : base(info)
        {
        }
    }
}
