/*
 * Shows in a popup grid the proforma invoices linked to the invoice whose id comes in the
 * IdInvoice query string. Page_Load reads that id only on the first request and passes it to
 * Fill_Proformas, which loads the list through FacturaCompraDAL and binds it. As rows bind, the
 * Document query value picks which grid column is hidden.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using System.Collections;
using SupplyTrack.DAL;
using SupplyTrack;
using System.Resources;
using System.Reflection;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_MessageInvoiceFromProformas : SupplyTrackPage
    {
        protected ResourceManager LocRM;
        protected Label lblDlgMessageProformas;
        protected Label lblDlgMessagetext;
        protected GridView grdProformaInvoices;

        protected void Page_Load(object sender, EventArgs e)
        {

            // The resource base name comes from the AppStrings app setting and is looked up in
            // this assembly; it is rebuilt on every request, postbacks included.
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            if (!this.Page.IsPostBack)
            {
                                
                if (Request.QueryString["IdInvoice"] != null)
                {
                    // A non-numeric IdInvoice makes int.Parse throw a FormatException.
                    int idDispatch = int.Parse(Request.QueryString["IdInvoice"].ToString());
                    Fill_Proformas(idDispatch);
                }
            }
        }

 
        protected void grdProformaInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (Request.QueryString["Document"] != null)
                {
                    string document = Request.QueryString["Document"].ToString();

                    // Column indexes are zero-based, so btnLandedCost hides the fifth column and
                    // any other value hides the fourth; with no Document value both stay visible.
                    if (document == "btnLandedCost")
                    {
                        grdProformaInvoices.Columns[4].Visible = false;
                    }
                    else
                    {
                        grdProformaInvoices.Columns[3].Visible = false;
                    }


                }
            }
        }


        protected void Fill_Proformas(int idinvoice)
        {
            IList<FacturaCompra> mylistProformasInvoices = new List<FacturaCompra>();
            FacturaCompraDAL myFacturaCompraDAL = new FacturaCompraDAL();
            mylistProformasInvoices = myFacturaCompraDAL.SelectProformasInvoicesFromInvoice(idinvoice);
            // An empty list leaves the grid unbound, so it renders nothing.
            if (mylistProformasInvoices.Count > 0)
            {
                grdProformaInvoices.DataSource = mylistProformasInvoices;
                grdProformaInvoices.DataBind();
            }
        }
    }
}
