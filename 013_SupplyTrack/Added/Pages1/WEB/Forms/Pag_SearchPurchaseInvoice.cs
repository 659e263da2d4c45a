// Written for the build: the purchase invoice search that ~/WEB/Forms/Pag_SearchPurchaseInvoice.aspx answers and no
// first-commit file holds. Its openers (the purchase invoice menu's Consult, Pag_AddPurchaseInvoice's search button,
// Pag_Facturas for a purchase invoice that is not found) pass nothing, but Pag_Facturas for an order (the order search's
// Invoice button), which keeps the order in Session["IdOrdenCompra"], that order's invoices only; the page lists the company's purchase invoices
// (FacturaCompraBLL.Select, the statement the other purchase invoice searches use) whose number holds the text typed,
// each opening Pag_AddPurchaseInvoice as the first commit's invoice searches open it (Pag_SearchSCMInvoice: the invoice
// kept in Session["tmpIdPurchaseInvoice"], which the page loads and its openers, such as Add new item's, name), and New
// opens an empty one. The right is the purchase invoices' consult (742), the one Pag_Facturas sends to this page with.
using System;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchPurchaseInvoice : SupplyTrackPage
    {
        protected Label lblInvoiceNumber;
        protected TextBox txtInvoiceNumber;
        protected Button btnSearch;
        protected Button btnNew;
        protected Label lblMessage;
        protected GridView grdInvoices;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (!new SecurityBLL(getLoginInfo()).IsInRole("742"))
                    Response.Redirect("~/Formas/noacceso.aspx", true);
                var rm = global::Resources.SupplyTrack.ResourceManager;
                lblInvoiceNumber.Text = rm.GetString("InvoiceNumber");
                btnSearch.Text = rm.GetString("Search");
                btnNew.Text = rm.GetString("New");
                grdInvoices.Columns[0].HeaderText = rm.GetString("InvoiceNumber");
                grdInvoices.Columns[1].HeaderText = rm.GetString("Supplier");
                grdInvoices.Columns[2].HeaderText = rm.GetString("Date");
                grdInvoices.Columns[3].HeaderText = rm.GetString("Total");
                // opened for an order (Pag_Facturas keeps it in the session, as Pag_SearchSCMInvoice takes it): its invoices
                if (Session["IdOrdenCompra"] != null)
                {
                    ViewState["IdOrdenCompra"] = Session["IdOrdenCompra"];
                    Session.Remove("IdOrdenCompra");
                }
                Search();
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        protected void grdInvoices_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName != "Open") return;
            Session["tmpIdPurchaseInvoice"] = int.Parse(e.CommandArgument.ToString());
            Response.Redirect("Pag_AddPurchaseInvoice.aspx", true);
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddPurchaseInvoice.aspx", true);
        }

        private void Search()
        {
            try
            {
                LoginInfo li = getLoginInfo();
                FacturaFinder finder = new FacturaFinder { IdCompania = li.IdCompany, Folio = txtInvoiceNumber.Text.Trim() };
                if (ViewState["IdOrdenCompra"] != null)
                    finder.IdOrden = (int)ViewState["IdOrdenCompra"];
                grdInvoices.DataSource = new FacturaCompraBLL(li).Select(finder);
                grdInvoices.DataBind();
                lblMessage.Text = string.Empty;
            }
            catch (Exceptions.SupplyTrackValidationException x)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(x.Message);
            }
        }
    }
}
