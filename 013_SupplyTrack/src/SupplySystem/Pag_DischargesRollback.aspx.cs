/*
 * Searches sales invoices through DischargesOnlineBLL.selectSalesInvoiceDischarged using the
 * filter fields, shows them in a grid, and rolls back the discharge of each checked row. On the
 * first request the invoice-type and currency dropdowns are filled, each with a leading "0" item
 * meaning all. Search, rollback and clear all go through the same grid. Rollback reloads each
 * checked invoice by id, reports each outcome as a label in pnlResult plus success and failure
 * counts, and then reruns the search. The autocomplete select handlers look up a location, then
 * its entity, to fill the name, address and location labels.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Common;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.WEB.UserControls;
using System.Web.Hosting;


namespace SupplyTrack.WEB
{
    public class Pag_DischargesRollback : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt on every Page_Load from the resource base name in the "AppStrings" app setting
        /// and the executing assembly.
        /// </summary>
        public ResourceManager LocRM;

        #region ProtectedVars

        protected ScriptManager scm1;
        protected UpdatePanel pnlGeneral;
        protected Button btnNewSearch;
        protected Button btnClearFields;
        protected TextBox txtInvoiceNumber;
        protected TextBox txtFromDate;
        protected DrameTec.Calendar2.Calendar CalendarFromDate;
        protected CompareValidator CompareFromDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskEditFromDate;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidFromDate;
        protected TextBox txtToDate;
        protected DrameTec.Calendar2.Calendar CalendarToDate;
        protected CompareValidator CompareToDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditToDate;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidToDate;
        protected SupplyTrackAutocompleteAdd txtCustomer;
        protected SupplyTrackAutocompleteAdd txtSupplier;
        protected Label lblNameCustomer;
        protected Label lblNameSupplier;
        protected Label lblAddressCustomer;
        protected Label lblAddressSupplier;
        protected Label lblLocationCustomer;
        protected Label lblLocationSupplier;
        protected DropDownList ddlTypeInvoice;
        protected DropDownList ddlCurrency;
        protected Button btnSearch;
        protected HtmlTable tblInvoice;
        protected GridView grdSalesInvoices;
        protected Label lblInvoiceReverted;
        protected Label lblInvoiceNotReverted;
        protected HtmlAnchor lnkViewDetails;
        protected Button btnApplyRollback;
        protected DrameTec.Window.Dialog dlgResultRollback;
        protected Panel pnlResult;

        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new ResourceManager(
            ConfigurationSettings.AppSettings["AppStrings"],
            System.Reflection.Assembly.GetExecutingAssembly());

            // Binding only on the first request lets ViewState keep the items and selection on
            // postback; rebinding would reset both filters to the "0" all item.
            if (!IsPostBack)
            {
                LoadDropDowTypeInvoice();
                LoadDrodownCurrency();
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The search reads valueID of both autocompletes, where "0" means nothing was chosen.
            LoadSalesInvoice();

            // With no customer chosen, name, address and location labels left over from an earlier
            // selection are blanked.
            if (txtCustomer.valueID == "0")
            {
                CleanCustomer();
            }

            if (txtSupplier.valueID == "0")
            {
                CleanSupplier();
            }
        }

        protected void btnApplyRollback_Click(object sender, EventArgs e)
        {
            LoginInfo loginfo = getLoginInfo();
            // Counters for the summary labels, incremented once per checked row.
            int successful = 0;
            int error = 0;

            // Only the rows currently rendered in the grid are visited.
            foreach (GridViewRow item in grdSalesInvoices.Rows)
            {
                CheckBox chkSelected = new CheckBox();
                HiddenField hdfIdInvoice = new HiddenField();
                // The row template must contain a CheckBox with ID "chkSelectItem"; the new
                // CheckBox created above is replaced by this lookup.
                chkSelected = (CheckBox)item.FindControl("chkSelectItem");
                if (chkSelected.Checked)
                {
                    hdfIdInvoice = (HiddenField)item.FindControl("hdfIdInvoice");
                    // The hidden field holds the invoice id bound into the row; int.Parse throws
                    // on a non-numeric value.
                    int IdInvoice = int.Parse(hdfIdInvoice.Value);

                    FacturaBLL billsBLL=new FacturaBLL(loginfo);
                    // The invoice is reloaded by id before rollback. This happens outside the try,
                    // so a failure here is not counted and stops the loop.
                    Factura bill=billsBLL.Select(IdInvoice);
                    DischargesOnlineBLL dischargeBLL = new DischargesOnlineBLL(loginfo);
                    // Each invoice has its own try, so one failed rollback does not prevent the
                    // rest from being attempted.
                    try
                    {
                        dischargeBLL.RollbackDischarge(bill);
                        successful++;
                        // The encoded invoice number replaces "{0}" in the resource text, and "<br
                        // />" puts each result on its own line in pnlResult.
                        pnlResult.Controls.Add(
                            new Label()
                            {
                                Text=Resources.SupplyTrack.SuccessfulRollbackInvoice.Replace("{0}",HttpUtility.HtmlEncode(bill.NumeroFactura)) + "<br />", 
                                CssClass="labelEtiquetas"});
                    }
                    catch (Exception ex)
                    {
                        error++;
                        // A message containing "errorDetails" gets the generic ErrorRollback text
                        // only; any other failure shows the encoded invoice number and the encoded
                        // exception message.
                        if (ex.Message.Contains("errorDetails"))
                        {
                            pnlResult.Controls.Add(
                                new Label() 
                                { 
                                    Text = Resources.SupplyTrack.ErrorRollback,
                                    CssClass="Message" 
                                });
                        }
                        else
                        {
                            pnlResult.Controls.Add(
                                new Label() 
                                {
                                    Text = Resources.SupplyTrack.RollbackErrorInvocie.Replace("{0}", HttpUtility.HtmlEncode(bill.NumeroFactura)) + " " + HttpUtility.HtmlEncode(ex.Message) + "<br />",
                                    CssClass="Message" 
                                });
                        }
                    }
                }
            }

            // Example: three successes and one failure give "3 " plus InvoiceSuccessfullReverted
            // and "1 " plus InvoiceNotReverted; a zero count blanks its label.
            if (successful > 0)
                lblInvoiceReverted.Text = successful.ToString() + " " + Resources.SupplyTrack.InvoiceSuccessfullReverted;
            else
                lblInvoiceReverted.Text = string.Empty;

            if (error > 0)
                lblInvoiceNotReverted.Text = error.ToString() + " " + Resources.SupplyTrack.InvoiceNotReverted;
            else
                lblInvoiceNotReverted.Text = string.Empty;

            // The details link appears only when at least one checked row was processed.
            if (successful > 0 || error > 0)
                lnkViewDetails.Visible = true;
            else
                lnkViewDetails.Visible = false;
            
            // The grid is rebound with the current filter fields so it reflects the state after
            // rollback.
            LoadSalesInvoice();
        }

        protected void txtSupplier_Select(object sender, EventArgs e)
        {
            LoginInfo loginfo = getLoginInfo();
            EntidadBLL entityBLL = new EntidadBLL(loginfo);
            Entidad entity = new Entidad();
            UbicacionBLL locationBLL = new UbicacionBLL(loginfo);
            Ubicacion location = new Ubicacion();

            // valueID is a location id; the entity is then fetched through the location's
            // IdEntidad, and int.Parse throws if valueID is not numeric.
            location = locationBLL.Select(int.Parse(txtSupplier.valueID));
            entity = entityBLL.Select(location.IdEntidad);

            lblNameSupplier.Text = HttpUtility.HtmlEncode(entity.RazonSocial);
            lblAddressSupplier.Text = HttpUtility.HtmlEncode(entity.Dir1);
            lblLocationSupplier.Text = HttpUtility.HtmlEncode(location.NumeroUbicacion);
        }

        protected void txtCustomer_Select(object sender, EventArgs e)
        {
            LoginInfo loginfo = getLoginInfo();
            EntidadBLL entityBLL = new EntidadBLL(loginfo);
            Entidad entity = new Entidad();
            UbicacionBLL locationBLL = new UbicacionBLL(loginfo);
            Ubicacion location = new Ubicacion();

            // Same two-step lookup as the supplier handler: location first, then its owning
            // entity.
            location = locationBLL.Select(int.Parse(txtCustomer.valueID));
            entity = entityBLL.Select(location.IdEntidad);

            lblNameCustomer.Text = HttpUtility.HtmlEncode(entity.RazonSocial);
            lblAddressCustomer.Text = HttpUtility.HtmlEncode(entity.Dir1);
            lblLocationCustomer.Text = HttpUtility.HtmlEncode(location.NumeroUbicacion);
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            txtInvoiceNumber.Text = string.Empty;
            txtFromDate.Text = string.Empty;
            // new DateTime() is DateTime.MinValue, which clears the calendar selection.
            CalendarFromDate.SelectedDate = new DateTime();
            txtToDate.Text = string.Empty;
            CalendarToDate.SelectedDate = new DateTime();
            txtCustomer.Text = string.Empty;
            txtSupplier.Text = string.Empty;
            // "0" is the all item inserted by the load methods, so it always exists in both lists.
            ddlCurrency.SelectedValue = "0";
            ddlTypeInvoice.SelectedValue = "0";
            CleanCustomer();
            CleanSupplier();

            lblInvoiceReverted.Text = string.Empty;
            lblInvoiceNotReverted.Text = string.Empty;
            lnkViewDetails.Visible = false;

            // Binding an empty list renders the grid with no rows; btnApplyRollback visibility is
            // left as it was.
            grdSalesInvoices.DataSource = new List<object>();
            grdSalesInvoices.DataBind();
        }

        protected void btnNewSearch_Click(object sender, EventArgs e)
        {
            // Redirecting drops ViewState, so the page starts over as a first request.
            Response.Redirect(SupplyTrack.Tools.Urls.RollbackDischarge());
        }

        protected void grdSalesInvoices_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gvrow = e.Row;

            // Header, footer and pager rows have no invoice controls and are skipped.
            if (gvrow.RowType == DataControlRowType.DataRow)
            {
                HiddenField hdnID = gvrow.FindControl("hdfIdInvoice") as HiddenField;
                HtmlAnchor LnkInvoiceData = gvrow.FindControl("lknInvoice") as HtmlAnchor;
                // Builds the invoice link from the row's hidden id with Menu=0 and TipoFactura=V;
                // "_BLANK" opens it in a new window.
                LnkInvoiceData.Attributes.Add("href", "~/Formas/Facturas.aspx?Menu=0&IdFactura=" + hdnID.Value + "&TipoFactura=V");
                LnkInvoiceData.Attributes.Add("target", "_BLANK");
            }
        }

        #endregion

        #region Private methods

        private void LoadDropDowTypeInvoice()
        {
            LoginInfo loginfo = getLoginInfo();
            CatInvoiceTypeBLL invoiceTypeBLL = new CatInvoiceTypeBLL(loginfo);
            // Invoice types are filtered by the user's culture and company, and Code becomes the
            // item value later parsed as a single char.
            CatalogFinder invoiceTypeFinder = new CatalogFinder()
            { Culture = loginfo.Culture, IdCompany= loginfo.IdCompany};

            ddlTypeInvoice.DataSource = invoiceTypeBLL.Select(invoiceTypeFinder);
            ddlTypeInvoice.DataTextField = "Name";
            ddlTypeInvoice.DataValueField = "Code";
            ddlTypeInvoice.DataBind();
            ddlTypeInvoice.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "0"));
        }

        private void LoadDrodownCurrency()
        {
            LoginInfo loginfo = getLoginInfo();
            CatCurrencyBLL currencyBLL = new CatCurrencyBLL(loginfo);
            // Currencies are filtered by culture only, and IdCatalog becomes the value later
            // parsed as an int.
            CatalogFinder currencyFinder = new CatalogFinder();
            IList<CatCurrency> lstCurrency = new List<CatCurrency>();
            currencyFinder.Culture = loginfo.Culture;            

            lstCurrency = currencyBLL.Select(currencyFinder);

            ddlCurrency.DataSource = lstCurrency;
            ddlCurrency.DataTextField = "Name";
            ddlCurrency.DataValueField = "IdCatalog";
            ddlCurrency.DataBind();
            ddlCurrency.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "0"));
        }

        private void LoadSalesInvoice()
        {
            LoginInfo loginfo = getLoginInfo();

            DischargesOnlineBLL dischargeBLL = new DischargesOnlineBLL(loginfo);
            FacturaFinder finder = new FacturaFinder();
            IList<Factura> ListFactura = new List<Factura>();
            finder.Culture = loginfo.Culture;
            finder.IdCompania = loginfo.IdCompany;
            finder.NumeroFactura = txtInvoiceNumber.Text;
            // char.Parse needs a value of exactly one character, so the "0" all item and every
            // type Code must each be one character.
            finder.Tipo = char.Parse(ddlTypeInvoice.SelectedValue);

            // An empty date box becomes a null bound, so that end of the range is unfiltered;
            // Convert.ToDateTime parses with the current culture.
            if (txtFromDate.Text != string.Empty)
                finder.FechaInicial = Convert.ToDateTime(txtFromDate.Text);
            else
                finder.FechaInicial = null;

            if (txtToDate.Text != string.Empty)
                finder.FechaFinal = Convert.ToDateTime(txtToDate.Text);
            else
                finder.FechaFinal = null;

            finder.IdMoneda = int.Parse(ddlCurrency.SelectedValue);
            // An autocomplete with no selection passes 0 as its location id.
            finder.IdUbicacionProveedor = int.Parse(txtSupplier.valueID);
            finder.IdUbicacionCliente = int.Parse(txtCustomer.valueID);

            ListFactura = dischargeBLL.selectSalesInvoiceDischarged(finder);

            grdSalesInvoices.DataSource = ListFactura;
            grdSalesInvoices.DataBind();
            // PageSize is set after DataBind, so it takes effect on the next binding.
            grdSalesInvoices.PageSize = 10;
            tblInvoice.Visible = true;

            // The rollback button is shown only when the search returned at least one invoice.
            if (ListFactura.Count > 0)
                btnApplyRollback.Visible = true;
            else
                btnApplyRollback.Visible = false;
        }

        /// <summary>
        /// Blanks the three supplier labels filled by txtSupplier_Select.
        /// </summary>
        private void CleanSupplier()
        {
            lblAddressSupplier.Text = string.Empty;
            lblLocationSupplier.Text = string.Empty;
            lblNameSupplier.Text = string.Empty;
        }

        /// <summary>
        /// Blanks the three customer labels filled by txtCustomer_Select.
        /// </summary>
        private void CleanCustomer()
        {
            lblAddressCustomer.Text = string.Empty;
            lblLocationCustomer.Text = string.Empty;
            lblNameCustomer.Text = string.Empty;
        }

        #endregion
    }
}
