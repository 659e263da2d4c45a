using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using Brimelor.Shared.Logging;
using MELTEMEX.SupplyTrack.WebServices;
using MELTEMEX.SupplyTrack.WebServices.Shared;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Servicio de inventario fisico
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.PhysicalInventory")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class PhysicalInventory : System.Web.Services.WebService
    {
        /// <summary>
        /// Devuelve el datatable completo de inventario fisico con toda sus columnas
        /// </summary>
        /// <param name="IdUbicacionOBRILIO">Id de la ubicacion OBRILIO</param>
        /// <param name="Year">Año del inventario fisico</param>
        /// <param name="Month">Mes del inventario fisico</param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public DataSet GetPhysicalInventory(int IdUbicacionOBRILIO, int Year, int Month)
        {
            LoginInfo li = new LoginInfo();
            InventoryReportBLL inventoryBLL = new InventoryReportBLL(li);
            return inventoryBLL.GetPhysicalInventory(IdUbicacionOBRILIO, Year, Month);
        }
    }
}
