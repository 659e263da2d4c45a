// Written for the build: the page that ~/Formas/RecepcionUbicacion.aspx answers and no first-commit file holds.
// ConsultarCI's links to an advance's reception (RU, in a window of its own with Menu=0) and the master pages' RU
// command open it with IdRecepcion, the id of a warehouse reception (Reception: the record that the notifications of a
// reception at a location and the exceptions' IdWMSReception name). The reception's page is Pag_WMSReception, which
// reads idReception (and takes the location from the reception): this page sends the user on to it, in its popup form
// (PopUp) when the opener asks for no menu.
using System;
using System.Web;

namespace SupplyTrack.Formas
{
    public class RecepcionUbicacion : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Redirect("~/WEB/Forms/Pag_WMSReception.aspx?idReception=" + HttpUtility.UrlEncode(Request.QueryString["IdRecepcion"])
                + (Request.QueryString["Menu"] == "0" ? "&PopUp=1" : ""));
        }
    }
}
