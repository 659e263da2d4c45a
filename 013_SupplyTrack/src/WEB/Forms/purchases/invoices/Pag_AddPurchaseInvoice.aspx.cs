/*
 * Code-behind for an ASP.NET Web Forms page that adds a purchase invoice. PreInit picks the master
 * page from the query string. PreRender first sets up the invoice-number autogeneration controls
 * from the user's role and runs a number-sequence check on the first load of a new invoice. When
 * an invoice id is present, PreRender then locks the merchandise fields and may disable
 * autogeneration.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.CustomControls;
using System.Web.Security;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        protected bool bFTPSendMainx30ToCustomBrokerFTP { get { return ApplicationSettings.SendMainx30ToCustomBrokerFTP; } }

        public string URLWSPedimentoConsolidated
        {
            get
            {
                // A new WebService is built on each read, so the URL is resolved every time and
                // never cached.
                string url = new WebService().URLWS(WService.ImportExportConsolidated);
                return url;
            }
        }
        public string URLWSCustomersBehalfTo
        {
            get
            {
                string url = new WebService().URLWS(WService.CustomerSupplierBehalfTo);
                return url;
            }
        }

        public string URLWSCustomersDeliverTo
        {
            get
            {
                string url = new WebService().URLWS(WService.CustomerSupplierDeliverTo);
                return url;
            }
        }

        private int IdFacturaCopia
        {
            get
            {
                string idFacturaCopia = "-1";
                if (Request.QueryString["IdFacturaCopia"] != null && Request.QueryString["IdFacturaCopia"].ToString().Trim() != "")
                {
                    idFacturaCopia = Request.QueryString["IdFacturaCopia"].ToString().Trim();
                }

                // A value stored in ViewState takes precedence over the query string, and
                // int.Parse throws on a non-numeric query value. Example: a query value of "0"
                // parses to 0 and is returned as -1.
                object o = this.ViewState["IdFacturaCopia"];
                if (o == null)
                {
                    o = int.Parse(idFacturaCopia ?? "-1");
                }
                int idfactcopia = (int)o;
                return idfactcopia > 0 ? idfactcopia : -1;
            }
            set
            {
                this.ViewState["IdFacturaCopia"] = value > 0 ? value : -1;
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            // Only "pop" selects the popup master and any other value selects the default one.
            // With no parameter, the master declared by the page stays in place. This has to run
            // in PreInit, before the master page is applied.
            if (Request.QueryString["MasterType"] != null)
            {
                string sType = Request.QueryString["MasterType"];
                switch (sType)
                {
                    case "pop":
                        MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
                        break;
                    default:
                        MasterPageFile = "~/web/masters/MasterDefault.Master";
                        break;
                }

            }
            base.OnPreInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            bool enableAutogenerateInvoice = false;
            SupplyTrack.BLL.SecurityBLL s = new SupplyTrack.BLL.SecurityBLL(getLoginInfo());

            enableAutogenerateInvoice = s.IsInRole("1575");

            // Runs only on the first request. The number check applies only when the hidden
            // invoice id is empty, and a template id of "-1" selects the check without a template.
            if (!Page.IsPostBack)
            {
                chkAutogenerate.Visible = true;
                lblInvoiceNumberAuto.Visible = true;
                chkAutogenerate.Enabled = enableAutogenerateInvoice;
                txtInvoiceNumber.Enabled = !chkAutogenerate.Checked;
                if (string.IsNullOrEmpty(hdnInvoiceId.Value))
                {
                    if (hdnIdInvoiceTemplate.Value == "-1")
                        checkInvoiceNumberSecuence();
                    else
                        checkInvoiceNumberSecuenceTemplate();
                }
            }
            // Uses the same ViewState-then-query-string lookup as IdFacturaCopia, with -1 meaning
            // no existing invoice.
            object o = this.ViewState["IdInvoice"];
            if (o == null)
            {
                o = int.Parse(Request.QueryString["IdInvoice"] == null
                    ? "-1"
                    : Request.QueryString["IdInvoice"] ?? "-1");
            }
            int idInvoice = (int)o;
            if (idInvoice != -1)
            {
                FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(getLoginInfo());
                FacturaCompra Factura = bllFacturaCompra.Select(idInvoice);

                if (IsFacturaModulated(idInvoice))
                {
                    BloquearCamposMercanciaLiberada();
                }
                // Runs on every request and overrides the state set above. An empty or null
                // TieneCOVE result leaves the role decision in place, and any other result
                // disables the checkbox.
                chkAutogenerate.Enabled = string.IsNullOrEmpty(new FacturaBLL(getLoginInfo()).TieneCOVE(idInvoice)) ? enableAutogenerateInvoice : false;
            }
        }
    }
}
