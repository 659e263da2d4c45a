using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Translator;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase de BLL para la tabla de CostCenterXParteXProveedor
    /// </summary>
    public class CostCenterXParteXProveedorBLL : GenericBLL<CostCenterXParteXProveedor, CostCenterXParteXProveedorDAL, int, CostCenterXParteXProveedorFinder>
    {
        public CostCenterXParteXProveedorBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }
    }
}
