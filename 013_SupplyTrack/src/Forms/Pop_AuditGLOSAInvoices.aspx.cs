/*
 * Popup that takes a FacturaCompra list handed over through Session, under a key made by joining
 * the Pedimento, Patente and Aduana query values, and moves that list into ViewState.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AuditGLOSAInvoices : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string p = Request.QueryString["Pedimento"];
            string a = Request.QueryString["Patente"];
            string ad = Request.QueryString["Aduana"];

            // The Session entry is removed once copied, so only the first load gets it; later
            // postbacks read the ViewState copy.
            if (Session[p + a + ad] != null)
            {
                lstInvoices = (IList<FacturaCompra>)Session[p + a + ad];
                Session.Remove(p + a + ad);
            }
        }

        private IList<FacturaCompra> lstInvoices
        {
            get
            {
                IList<FacturaCompra> result = (IList<FacturaCompra>)ViewState["list"];
                return result;
            }
            set
            {
                ViewState["list"] = value;
            }
        }
    }
}
