using System.Web.UI;
using SupplyTrack.Utils;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class RelPartLocationSupplierBLL : GenericBLL<RelPartLocationSupplier, RelPartLocationSupplierDAL, int, RelPartModelLocationFinder>
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="info">Información del usuario que realiza la acción</param>
        public RelPartLocationSupplierBLL(LoginInfo info) :
            base(info)
        {
        }
        #endregion
    }
}
