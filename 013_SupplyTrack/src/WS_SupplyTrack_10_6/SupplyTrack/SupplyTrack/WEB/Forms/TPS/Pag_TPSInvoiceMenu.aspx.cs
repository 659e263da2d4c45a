/*
 * Menu page for TPS invoices: it sets the page title and sends each of its two buttons to either
 * the add page or the search page.
 */
using SupplyTrack.Objects;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.Security;
using SupplyTrack.WEB.Scripts;
using System.Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TPSInvoiceMenu : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.Page.Title = Resources.SupplyTrack.TPSInvoice;
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            // Passing true ends the current response right after the redirect, so nothing after
            // this call runs.
            Response.Redirect("Pag_AddTPSInvoice.aspx", true);
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchTPSInvoice.aspx", true);

        }
    }
}
