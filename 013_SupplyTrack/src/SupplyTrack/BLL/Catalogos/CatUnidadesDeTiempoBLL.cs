#region

using System.Xml.Serialization;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion

// Define las funciones de CatalogTimeUnitss, asi como las validaciones a cumplir y las transacciones a efectuar
namespace SupplyTrack.BLL
{
    public class CatTimeUnitsBLL : GenericCatalogBLL<CatTimeUnits, CatTimeUnitsDAL, int, CatalogFinder>
    {
        public CatTimeUnitsBLL(LoginInfo info) : base(info)
        {
        }
    }
}
