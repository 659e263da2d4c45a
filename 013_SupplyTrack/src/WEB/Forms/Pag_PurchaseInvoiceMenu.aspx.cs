/*
 * Shows a menu of purchase invoice actions in one of three modes, chosen by the SCM query-string
 * value: "1", "2", or absent/any other value for plain purchase invoices. The culture is taken
 * from the session before the page loads. On first load the page sets the title, sends users who
 * lack the mode's entry role to the no-access page, and shows each button only for its role. Each
 * click handler redirects to an add, search or lookup page and passes the current mode on in the
 * query string.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{ 
    public partial class Pag_PurchaseInvoiceMenu : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        /// <summary>
        /// True only when SCM is exactly "1". With SCM=2 or no SCM at all this is false, and the
        /// two properties can never both be true.
        /// </summary>
        public bool SCM
        {
            get { return Request.QueryString["SCM"] != null && Request.QueryString["SCM"].ToString() == "1"; }
        }
        public bool SCMExtraCharges
        {
            get { return Request.QueryString["SCM"] != null && Request.QueryString["SCM"].ToString() == "2"; }
        }
        /// <summary>
        /// Runs before Page_Load. Session["culture"] must hold a culture name, because a null name
        /// makes both culture constructors throw. CreateSpecificCulture turns a neutral name such
        /// as "es" into a specific one for number and date formatting.
        /// </summary>
        protected override void InitializeCulture()
        {
            base.InitializeCulture();
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                Scripts.Script scr = new Scripts.Script();
                // Registered on every request, postbacks included, so the proforma search popup
                // script stays tied to btnNewFromPreforma's client id after each round trip.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowProforma",
                    scr.OpenPopUpWindowWithParameters("OpenWindowSearchProformas", "Pop_ProformaInvoices.aspx", btnNewFromPreforma.ClientID, "&theme=pop", 900, 650), true);
                // Roles are checked and buttons hidden or shown only on the first load; later
                // postbacks keep the Visible values through view state.
                if (!IsPostBack)
                {
                    SecurityBLL security = new SecurityBLL(SupplyTrackPage.getLoginInfo());
                    if (SCM || SCMExtraCharges)
                    {
                        if (SCM)
                        {
                            lblTitulo.Text = this.Page.Title = Resources.SupplyTrack.SCMInvoice;
                            // Redirect with endResponse true ends the request, so none of the
                            // following lines run for a user without the role. The resulting abort
                            // is not a SupplyTrackValidationException, so the catch below does not
                            // trap it.
                            if (!security.IsInRole("1000")) Response.Redirect("~/formas/noacceso.aspx", true);
                            ButtonNuevo.Visible = security.IsInRole("1301");
                            ButtonConsultar.Visible = security.IsInRole("1001");
                            ButtonNewFromBL.Visible = security.IsInRole("1174");
                            btnNewFromPedimento.Visible = security.IsInRole("1175");
                        }
                        else
                        {
                            // Extra-charges mode (SCM=2) checks its own set of role codes,
                            // separate from SCM=1.
                            lblTitulo.Text = this.Page.Title = Resources.SupplyTrack.SCMInvoice_extracharges;
                            if (!security.IsInRole("1171")) Response.Redirect("~/formas/noacceso.aspx", true);
                            ButtonNuevo.Visible = security.IsInRole("1167");
                            ButtonConsultar.Visible = security.IsInRole("1172");
                            ButtonNewFromBL.Visible = security.IsInRole("1176");
                            btnNewFromPedimento.Visible = security.IsInRole("1173");
                        }
                    }
                    else
                    {
                        // Plain mode clears any invoiceSCM value left in the session. It always
                        // hides the BL and pedimento buttons. The proforma button is set only in
                        // this branch; the SCM branches leave it untouched.
                        if (!security.IsInRole("775")) Response.Redirect("~/formas/noacceso.aspx", true);

                        this.lblTitulo.Text = this.LocRM.GetString("FacturasCompra");
                        Session.Remove("invoiceSCM");
                        ButtonNuevo.Visible = security.IsInRole("1230");
                        ButtonConsultar.Visible = security.IsInRole("780");
                        ButtonNewFromBL.Visible = false;
                        btnNewFromPedimento.Visible = false;
                        btnNewFromPreforma.Visible = security.IsInRole("1308");
                    }
                }
            }
            catch (SupplyTrackValidationException supplytrackexception)
            {
                ((Label)this.Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(supplytrackexception.Message);
            }
        }

        /// <summary>
        /// Removes any invoice id held in the session before opening the add page, and carries the
        /// mode as SCM=2, SCM=1 or no parameter.
        /// </summary>
        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            Session.Remove("tmpIdPurchaseInvoice");
            if (SCMExtraCharges)
                Response.Redirect("~/Web/Forms/Pag_AddPurchaseInvoice.aspx?SCM=2", true);
            else if (SCM)
                Response.Redirect("~/Web/Forms/Pag_AddPurchaseInvoice.aspx?SCM=1", true);
            else
                Response.Redirect("~/Web/Forms/Pag_AddPurchaseInvoice.aspx", true);
        }

        /// <summary>
        /// Both SCM modes share the SCM search page, with extra charges marked by ExtraCharges=1;
        /// plain mode uses its own search page.
        /// </summary>
        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            if (SCMExtraCharges)
                Response.Redirect("Pag_SearchSCMInvoice.aspx?ExtraCharges=1", true);
            else if (SCM)
                Response.Redirect("Pag_SearchSCMInvoice.aspx", true);
            else
                Response.Redirect("Pag_SearchPurchaseInvoice.aspx", true);
        }

        /// <summary>
        /// Only extra-charges mode passes SCM=2. SCM=1 reaches the same page without a parameter;
        /// the button is hidden in plain mode on first load.
        /// </summary>
        protected void ButtonNewFromBL_Click(object sender, EventArgs e)
        {
            if (SCMExtraCharges)
            {
                Response.Redirect("~/Formas/ConsultarDocumentoTransporteFactura.aspx?SCM=2", true);
            }
            else
            {
                Response.Redirect("~/Formas/ConsultarDocumentoTransporteFactura.aspx", true);
            }
        }

        /// <summary>
        /// Every mode other than extra charges sends SCM=1, plain mode included, although this
        /// button is hidden there on first load.
        /// </summary>
        protected void btnNewFromPedimento_Click(object sender, EventArgs e)
        {
            if (SCMExtraCharges)
                Response.Redirect("~/Formas/ConsultarPrepedimentos.aspx?Operacion=Consultar&SCM=2", true);
            else
                Response.Redirect("~/Formas/ConsultarPrepedimentos.aspx?Operacion=Consultar&SCM=1", true);
        }
    }
}
