/*
 * Works out which invoice form to open from the query string, stores the values that form needs in
 * session, and redirects to it. Page_Load first settles the invoice type: an explicit TipoFactura
 * is kept; otherwise an existing invoice decides purchase, SCM, extra-charge or sale, and a
 * missing invoice falls back to the user's roles. It then fills session keys unless the page is a
 * pop-up. Finally it reads Url, whose getter picks the target page from the type and from whether
 * an order id was given, and adds the pop-up parameters. A msg=NF flag is appended whenever no
 * invoice was found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Utility;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Redireccionador para Invoices.
    /// </summary>
    public class Facturas : SupplyTrackPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        /// <summary>
        /// A missing parameter defaults to -1, so the &gt; 0 checks below treat it as absent, while
        /// a non-numeric value makes int.Parse throw FormatException.
        /// </summary>
        protected int IdInvoice => int.Parse(this.Request.QueryString["IdFactura"] ?? "-1");
        protected int IdReception => int.Parse(this.Request.QueryString["IdRecepcion"] ?? "-1");
        protected int IdOrder => int.Parse(this.Request.QueryString["IdOrdenCompra"] ?? "-1");
        protected string Type
        {
            get
            {
                // ViewState takes precedence, so a type set by Page_Load in this request is read
                // back here; otherwise the trimmed TipoFactura value is used, or an empty string
                // when it is missing.
                var result = this.ViewState["Type"];
                if (result == null)
                    result = (this.Request.QueryString["TipoFactura"] ?? "").Trim();
                return (string)result;
            }
            set
            {
                this.ViewState["Type"] = value;
            }
        }
        /// <summary>
        /// This is set only when objBLL.Select finds the invoice, and it stays false when no
        /// IdInvoice was given, so the redirect then also carries msg=NF.
        /// </summary>
        private bool InvoiceExists = false;
        protected string Url
        {
            get
            {
                string url = string.Empty;
                //Aqui viene de Operaciones
                if (this.IdOrder > 0)
                {
                    // Only C and V give a page here; any other type leaves url empty, which also
                    // skips the pop-up block below.
                    switch (this.Type)
                    {
                        case "C":
                            url = "~/web/forms/Pag_SearchPurchaseInvoice.aspx";
                            break;
                        case "V":
                            url = "~/web/forms/Pag_SearchSaleInvoice.aspx";
                            break;
                        default:
                            break;
                    }
                    // Reading Url has a side effect: the order id is stored in session on every
                    // read, whether or not the page is a pop-up.
                    Session.Add("IdOrdenCompra", IdOrder);
                }
                else //desde escritorio
                {
                    switch (this.Type)
                    {
                        case "C":
                            url = "~/web/forms/Pag_AddPurchaseInvoice.aspx";
                            break;
                        case "S":
                            // Outside a pop-up, the SCM flag goes into the URL here; in a pop-up
                            // it is added by the block below, after MasterType.
                            if (!PopUp)
                                url = "~/web/forms/Pag_AddPurchaseInvoice.aspx?SCM=1";
                            else
                                url = "~/web/forms/Pag_AddPurchaseInvoice.aspx";
                            break;
                        case "SXC":
                            if (!PopUp)
                                url = "~/web/forms/Pag_AddPurchaseInvoice.aspx?SCM=2";
                            else
                                url = "~/web/forms/Pag_AddPurchaseInvoice.aspx";
                            break;
                        case "V":
                            url = "~/web/forms/Pag_AddSaleInvoice.aspx";
                            break;
                        case "CN":
                            url = "~/web/forms/Pag_SearchPurchaseInvoice.aspx";
                            break;
                        case "VN":
                            url = "~/web/forms/Pag_SearchSaleInvoice.aspx";
                            break;
                        case "SCMN":
                            url = "~/web/forms/Pag_SearchSCMInvoice.aspx";
                            break;
                        default:
                            // Any unrecognised type lands on this page, including the empty type
                            // that Page_Load sets when no role matched.
                            url = "~/Formas/noacceso.aspx"; //por alguna razon no se entendio
                            break;
                    }
                }

                if (this.PopUp && url != string.Empty)
                {
                    // The query string can start with ? because none of the pop-up base URLs above
                    // has one. For example, type S with IdInvoice 12 and Desactivar=1 gives
                    // ~/web/forms/Pag_AddPurchaseInvoice.aspx?MasterType=pop&IdInvoice=12&ReadOnly=1&SCM=1.
                    url += "?MasterType=pop";

                    if (this.IdInvoice > 0)
                        url += "&IdInvoice=" + this.IdInvoice;

                    if (this.Deactivate)
                        url += "&ReadOnly=1";

                    if (this.Type == "SXC")
                        url += "&SCM=2";
                    else if (this.Type == "S")
                        url += "&SCM=1";

                    url += AddExtraParams();
                }
                return url;
            }
        }
        protected string Invoice => this.Request.QueryString["Factura"] ?? "";
        protected string UM => this.Request.QueryString["UM"] ?? "";
        protected bool Deactivate => (this.Request.QueryString["Desactivar"] ?? "") == "1";
        protected bool Add => (this.Request.QueryString["Agregar"] ?? "") == "1";
        protected void Page_Load(object sender, EventArgs e)
        {
            FacturaBLL objBLL = new FacturaBLL(getLoginInfo());
            Factura objInvoiceT = null;
            //Si existe verificar el tipo
            if (this.IdInvoice > 0 && this.Type == string.Empty)
            {
                // An invoice is looked up to derive the type only when no explicit type was given:
                // a purchase with extra charges gives SXC, a purchase with Tipo 'S' gives S, any
                // other purchase gives C, and a sale gives V.
                objInvoiceT = objBLL.Select(this.IdInvoice);
                if (objInvoiceT != null)
                {
                    InvoiceExists = true;
                    if (objInvoiceT.Compra)
                    {
                        if (objInvoiceT.ExtraCharges)
                            this.Type = "SXC";
                        else
                            this.Type = objInvoiceT.Tipo == 'S' ? "S" : "C";
                    }
                    else
                    {
                        this.Type = "V";
                    }
                }
                else
                {
                    // When no invoice is found, the first role held, checked in this order, picks
                    // CN, VN or SCMN. With none of them the type is empty, which the branch of Url
                    // without an order id maps to the no-access page.
                    if (new SecurityBLL(getLoginInfo()).IsInRole("742"))
                    {
                        this.Type = "CN";
                    }
                    else if (new SecurityBLL(getLoginInfo()).IsInRole("775"))
                    {
                        this.Type = "VN";
                    }
                    else if (new SecurityBLL(getLoginInfo()).IsInRole("1000"))
                    {
                        this.Type = "SCMN";
                    }
                    else
                    {
                        this.Type = "";
                    }
                }
            }
            else if (this.IdInvoice > 0)
            {
                // The type is already known here, so the lookup only decides whether msg=NF is
                // added.
                objInvoiceT = objBLL.Select(this.IdInvoice);
                if (objInvoiceT != null)
                {
                    InvoiceExists = true;
                }
            }

            // Menu=0 forces pop-up mode, which skips every session write below.
            if ((this.Request.QueryString["Menu"] ?? "") == "0")
                this.PopUp = true;
            //Agregar factura
            if (!this.PopUp)
            {
                // The flag is cleared first so an SCM flag left from an earlier request does not
                // stick, and it is added again at the end only for S and SXC.
                Session.Remove("invoiceSCM");
                if (this.Add && this.Invoice != string.Empty)
                {
                    Session.Add("tmpAddInvoice", true);
                    // Sales invoices use one session key and every other type uses another, for
                    // the same invoice value.
                    if (this.Type == "V")
                        Session.Add("tmpIdSalesInvoice", this.Invoice);
                    else
                        Session.Add("tmpIdPurchaseInvoice", this.Invoice);
                    Session.Add("tmpFactura", this.Invoice);
                    if (this.UM != string.Empty)
                        Session.Add("tmpUM", this.UM);
                    if (this.IdReception > 0)
                        Session.Add("tmpIdRecepcion", this.IdReception);
                }

                if (this.IdOrder > 0)
                {
                    Session.Add("IdOrdenCompra", this.IdOrder);
                }
                if (this.Deactivate)
                    Session.Add("tmpDeactivateInvoice", true);
                if (this.IdInvoice > 0)
                {
                    if (this.Type == "V")
                        Session.Add("tmpIdSalesInvoice", this.IdInvoice);
                    else
                        Session.Add("tmpIdPurchaseInvoice", this.IdInvoice);
                }
                if (Type == "S" || Type == "SXC")
                    Session.Add("invoiceSCM", 1);
            }
            string target = this.Url;
            // NF is appended with & or ? depending on whether the target already has a query
            // string; for example, ...Pag_AddPurchaseInvoice.aspx?SCM=1 becomes ...?SCM=1&msg=NF.
            Response.Redirect(target + (InvoiceExists ? "" : (target.Contains("?") ? "&msg=NF" : "?msg=NF")));
        }
        public string AddExtraParams()
        {
            string url = string.Empty;
            if (Request.QueryString["IdPedMultilocation"] != null)
            {
                // url is still empty at this point, so the result is just &IdPedMultilocation=
                // followed by the raw value, ready to follow the pop-up parameters; when the
                // parameter is absent an empty string is returned.
                url += url + "&IdPedMultilocation=" + Request.QueryString["IdPedMultilocation"];
            }
            return url;
        }
    }
}
