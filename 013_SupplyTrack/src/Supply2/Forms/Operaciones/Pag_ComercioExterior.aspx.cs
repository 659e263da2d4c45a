/*
 * Code-behind whose only handler, Page_Load, is empty, so loading the page runs no server-side
 * code from this class.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Properties;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ComercioExterior : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
