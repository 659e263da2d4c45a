/*
 * Business layer entry for RFCFacturacionXAduana records. The constructor passes the login info to
 * GenericBLL. The one added query hands a filter object to a DAL instance held by this class and
 * returns the resulting list unchanged.
 */
#region Librerias
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Web.Security;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
#endregion

/// <summary>
/// Summary description for RFCFacturacionXAduana
/// </summary>
#region SupplyTrack_Class
namespace SupplyTrack.BLL
{
    public class RFCFacturacionXAduanaBLL : GenericBLL<RFCFacturacionXAduana, RFCFacturacionXAduanaDAL, int, RFCFacturacionXAduana>
    {

        /// <summary>
        /// Created together with the BLL and used only by the query below.
        /// </summary>
        RFCFacturacionXAduanaDAL objRFCFacturacionXAduanaDAL = new RFCFacturacionXAduanaDAL();

        public RFCFacturacionXAduanaBLL(LoginInfo info)
            : base(info)
        {
        }
        /// <summary>
        /// Select RFC Fact by entXpat or entidad as despacho
        /// </summary>
        /// <param name="objRFCfxa"></param>
        /// <returns></returns>
        public IList<RFCFacturacionXAduana> SelectRFCFactByEntXPatOrEntidadDespacho(RFCFacturacionXAduana objRFCfxa)
        {
            return objRFCFacturacionXAduanaDAL.SelectRFCFactByEntXPatOrEntidadDespacho(objRFCfxa);
        }

        
    }
}
#endregion
