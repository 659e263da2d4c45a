/*
 * Declares only a constructor passing the login to GenericBLL, so every ParteXProveedorXLinea
 * operation, filtered by its finder, is the base's.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    public class ParteXProveedorXLineaBLL : GenericBLL<ParteXProveedorXLinea, ParteXProveedorXLineaDAL, int, ParteXProveedorXLineaFinder>
    {
        public ParteXProveedorXLineaBLL(LoginInfo loginInfo) : base(loginInfo) { }

    }
}
