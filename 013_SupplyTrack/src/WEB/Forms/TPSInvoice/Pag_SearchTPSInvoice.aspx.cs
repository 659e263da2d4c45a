/*
 * Searches TPS invoices by number, date range, supplier and customer location, control number,
 * currency, annex and service number, and shows the hits in gridTPSInvoices. With the query string
 * Pop=True the page switches master page, hides New and searches at once. Picking a row in that
 * mode hands the id to the opener window's grid instead of opening the edit page. Supplier and
 * customer text boxes are resolved through UbicacionBLL by the validate buttons. The hidden fields
 * then hold the resolved IdUbicacion, or "-1" when zero or several locations matched, and
 * performSearch filters on them. Postback searches run only from UpdatePanelResults_Load when the
 * event argument is "Search".
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;
using System.Text.RegularExpressions;
using Obout.Grid;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchTPSInvoice : SupplyTrackPage
    {
        /// <summary>
        /// PreInit is the last stage where MasterPageFile may be changed; only the exact value
        /// "True" switches to the popup master.
        /// </summary>
        protected void Page_PreInit(Object sender, EventArgs e)
        {
            if (Request.QueryString["Pop"] != null && Request.QueryString["Pop"] == "True")
                this.Page.MasterPageFile = "~/WEB/Masters/pop_MasterDefault.Master";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers a function that opens the supplier search popup at 700 by 550, passing
                // the client ids of the validate button and the supplier text box.
                Script script = new Script();
                if (!Page.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                    Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx", btnValidateSupplier.ClientID, txtSupplierLocation.ClientID, 700, 550), true);

                // Runs on every request, postbacks included, so the session document type is
                // refreshed each time.
                Get_DocumentType();
                if (!IsPostBack)
                {
                    // Lists, default customer, grid stylesheet and default end date are set once;
                    // view state keeps them across postbacks.
                    Fill_Currencies();
                    Fill_Annexes();
                    loadDefaultCustomerLocation();
                    // ADD: Add style to the grid
                    HtmlLink HtmlLinkStyleCss = new HtmlLink();
                    HtmlLinkStyleCss.Href = "~/WEB/Resources/GridStyle/style.css";
                    HtmlLinkStyleCss.Attributes.Add("rel", "stylesheet");
                    HtmlLinkStyleCss.Attributes.Add("type", "text/css");
                    this.Page.Header.Controls.Add(HtmlLinkStyleCss);

                    CalendarTo.SelectedDate = DateTime.Now;

                    // If loaded as Pop-Up, hide the New button
                    if (Request.QueryString["Pop"] != null && Request.QueryString["Pop"] == "True")
                    {
                        btnNew.Visible = false;

                        // Perform search
                        performSearch();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stores the document type id in Session["tmpDocumentType"] only when exactly one
        /// TPSInvoice document type exists for the company. With zero or several, the session entry
        /// is left as it was. A validation error is shown and the method carries on with the empty
        /// list.
        /// </summary>
        private void Get_DocumentType()
        {
            CatalogFinder catalogfinder = new CatalogFinder();
            IList<CatDocumentImage> DocumentTypeCollection = new List<CatDocumentImage>();

            catalogfinder.Type = "TPSInvoice";
            catalogfinder.Culture = Session["culture"].ToString();
            // Int32.Parse throws FormatException for a non-numeric company id; that exception is
            // not caught here.
            catalogfinder.IdCompany = Int32.Parse(Session["IdCompania"].ToString());

            try
            {
                DocumentTypeCollection = new CatDocumentImageBLL(SupplyTrackPage.getLoginInfo()).Select(catalogfinder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

            if (DocumentTypeCollection.Count == 1)
                Session["tmpDocumentType"] = DocumentTypeCollection[0].IdCatalog;
        }

        protected void Fill_Currencies()
        {
            try
            {
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());

                CatCurrencyBLL CurrencyBLL = new CatCurrencyBLL(loginInfo);
                CatalogFinder catFinder = new CatalogFinder();
                catFinder.Culture = Session["culture"].ToString();

                IList<CatCurrency> currencyCollection = new List<CatCurrency>();
                currencyCollection = CurrencyBLL.Select(catFinder);

                // Fills the currency list with the resource texts for an all-items entry and a
                // no-records message.
                DropDownListCurrency.Fill(currencyCollection, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads type "S" annexes. It has no catch of its own, so validation errors reach
        /// Page_Load's handler.
        /// </summary>
        protected void Fill_Annexes()
        {
            CatAnnexeBLL annexesBLL = new CatAnnexeBLL(SupplyTrackPage.getLoginInfo());

            CatalogFinder catFinder = new CatalogFinder();
            catFinder.Culture = Session["culture"].ToString();

            catFinder.Type = "S";

            IList<CatAnnexe> annexesCollection = annexesBLL.Select(catFinder);

            DropDownListAnnex.Fill(annexesCollection, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddTPSInvoice.aspx");
        }

        /// <summary>
        /// Resolves the supplier location in order. First it uses an event argument other than
        /// "Details" (the popup's pick), then the stored hidden id when the text box is not empty,
        /// and finally the typed location number. The search is limited to entity type "P".
        /// </summary>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                IList<Ubicacion> ubicacionCollection = new List<Ubicacion>();

                ubicacionFinder.Culture = loginInfo.Culture;
                ubicacionFinder.IdCompany = loginInfo.IdCompany;
                ubicacionFinder.TipoEntidad = "P";

                if (Request.Params[postEventArgumentID] != null && (!Request.Params[postEventArgumentID].Equals(String.Empty)) &&
                    Request.Params[postEventArgumentID] != "Details")
                {
                    // Only the first comma-separated value is used, e.g. an argument "125,X"
                    // searches IdUbicacion 125; a non-numeric first part throws FormatException.
                    String[] Args = Request.Params[postEventArgumentID].Trim().Split(',');
                    ubicacionFinder.IdUbicacion = System.Convert.ToInt32(Args[0]);
                }
                else if (hdnIdSupplierLocation.Value != "-1" && hdnIdSupplierLocation.Value != String.Empty && txtSupplierLocation.Text != String.Empty)
                    ubicacionFinder.IdUbicacion = Int32.Parse(hdnIdSupplierLocation.Value);
                else
                    ubicacionFinder.NumeroUbicacion = txtSupplierLocation.Text;

                ubicacionCollection = ubicacionBLL.Select(ubicacionFinder);

                // Only a unique match is accepted; no match or several matches reset the hidden id
                // to "-1" and clear the shown supplier data.
                if (ubicacionCollection.Count == 1)
                {
                    // ADD: Set the HiddenIdSupplierLocation for further references
                    hdnIdSupplierLocation.Value = ubicacionCollection[0].IdUbicacion.ToString();
                    // ADD: Select the selected Supplier information
                    UpdateSupplier(ubicacionCollection[0]);
                }
                else
                {
                    hdnIdSupplierLocation.Value = "-1";

                    // ADD: Clean information
                    lblInfoSupplierAdress.Text = lblInfoSupplierName.Text = txtSupplierLocation.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the customer location within the user's company, restricted to the user's
        /// office unless Session["Tipo"] is "C". The cast of Session["idEntidad"] throws if that
        /// entry is missing or not an int.
        /// </summary>
        protected void btnValidateCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                IList<Ubicacion> ubicacionCollection = new List<Ubicacion>();

                int idOffice = (int)Session["idEntidad"];

                ubicacionFinder.Culture = loginInfo.Culture;
                ubicacionFinder.IdCompany = loginInfo.IdCompany;
                if (Session["Tipo"].ToString() != "C") // C: Composito
                    ubicacionFinder.IdEntidadUbicacion = idOffice;

                if (Request.Params[postEventArgumentID] != null && (!Request.Params[postEventArgumentID].Equals(String.Empty)) &&
                    Request.Params[postEventArgumentID] == "FromPopUp")
                {
                    // With "FromPopUp" the hidden field must already hold the chosen id; an empty
                    // value makes Convert.ToInt32 throw FormatException.
                    ubicacionFinder.IdUbicacion = System.Convert.ToInt32(hdnIdCustomerLocation.Value);
                }
                else
                {
                    if (hdnIdCustomerLocation.Value != "-1" && hdnIdCustomerLocation.Value != String.Empty && txtCustomerLocation.Text != String.Empty)
                        ubicacionFinder.IdUbicacion = Int32.Parse(hdnIdCustomerLocation.Value);
                    else
                        ubicacionFinder.NumeroUbicacion = txtCustomerLocation.Text;
                }

                ubicacionCollection = ubicacionBLL.Select(ubicacionFinder);

                // As with the supplier, anything but exactly one match clears the customer fields
                // and sets the hidden id to "-1".
                if (ubicacionCollection.Count == 1)
                {
                    // ADD: Set the HiddenIdCustomerLocation for further references
                    hdnIdCustomerLocation.Value = ubicacionCollection[0].IdUbicacion.ToString();
                    // ADD: Select the selected Customer information
                    UpdateCustomer(ubicacionCollection[0]);
                }
                else
                {
                    hdnIdCustomerLocation.Value = "-1";

                    // ADD: Clean information
                    lblInfoCustomerAdress.Text = lblInfoCustomerName.Text = txtCustomerLocation.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Updates the supplier.
        /// </summary>
        /// <param name="SupplierLocation">The supplier location.</param>
        private bool UpdateSupplier(Ubicacion SupplierLocation)
        {
            // A null location returns false and leaves every field unchanged.
            if (SupplierLocation != null)
            {
                try
                {
                    // ADD: Select the selected Supplier information
                    EntidadBLL entidadBLL = new EntidadBLL((LoginInfo)Session["objLoginInfo"]);
                    EntidadFinder entidadFinder = new EntidadFinder();
                    entidadFinder.IdEntidad = SupplierLocation.IdEntidad;
                    // Takes the first entity returned; an empty result throws from the indexer,
                    // which the validation catch below does not handle.
                    Entidad supplier = (Entidad)entidadBLL.Select(entidadFinder)[0];

                    hdnIdSupplierLocation.Value = SupplierLocation.IdUbicacion.ToString();
                    lblInfoSupplierName.Text = supplier.RazonSocial;
                    lblInfoSupplierAdress.Text = SupplierLocation.Domicilio;
                    txtSupplierLocation.Text = SupplierLocation.NumeroUbicacion;

                    return true;
                }
                catch (SupplyTrackValidationException exception)
                {
                    lblMessage.Text = this.getSupplyTrackErrorMessage(exception.Message);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Updates the customer.
        /// </summary>
        /// <param name="CustomerLocation">The customer location.</param>
        private bool UpdateCustomer(Ubicacion CustomerLocation)
        {
            // Same as UpdateSupplier, but the login info comes from getLoginInfo rather than
            // Session["objLoginInfo"].
            if (CustomerLocation != null)
            {
                try
                {
                    // ADD: Select the selected Customer information
                    EntidadBLL entidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                    EntidadFinder entidadFinder = new EntidadFinder();
                    entidadFinder.IdEntidad = CustomerLocation.IdEntidad;
                    Entidad customer = (Entidad)entidadBLL.Select(entidadFinder)[0];

                    lblInfoCustomerName.Text = customer.RazonSocial;
                    lblInfoCustomerAdress.Text = CustomerLocation.Domicilio;
                    txtCustomerLocation.Text = CustomerLocation.NumeroUbicacion;

                    hdnIdCustomerLocation.Value = CustomerLocation.IdUbicacion.ToString();

                    return true;
                }
                catch (SupplyTrackValidationException exception)
                {
                    lblMessage.Text = this.getSupplyTrackErrorMessage(exception.Message);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// When the user's office has exactly one location, prefills the customer and disables its
        /// text box. Otherwise the customer stays empty and editable. It is skipped entirely when
        /// Session["idEntidad"] is null.
        /// </summary>
        private void loadDefaultCustomerLocation()
        {
            if (Session["idEntidad"] != null)
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                IList<Ubicacion> ubicacionCollection = new List<Ubicacion>();
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                int idOffice = (int)Session["idEntidad"];

                ubicacionFinder.Culture = loginInfo.Culture;
                ubicacionFinder.IdEntidadUbicacion = idOffice;
                ubicacionCollection = ubicacionBLL.Select(ubicacionFinder);

                if (ubicacionCollection.Count == 1)
                {
                    // Set the HiddenIdCustomerLocation for further references
                    hdnIdCustomerLocation.Value = ubicacionCollection[0].IdUbicacion.ToString();
                    txtCustomerLocation.Text = ubicacionCollection[0].NumeroUbicacion;
                    txtCustomerLocation.Enabled = false;
                    // Select the selected Customer information
                    UpdateCustomer(ubicacionCollection[0]);
                }
            }
        }

        /// <summary>
        /// This handler runs on every request that loads the panel, so the event argument check
        /// keeps other postbacks from searching. The first-load popup search is done in Page_Load
        /// instead.
        /// </summary>
        protected void UpdatePanelResults_Load(object sender, EventArgs e)
        {
            try
            {
                if (Request.Params[postEventArgumentID] == null || Request.Params[postEventArgumentID].Equals(String.Empty) ||
                    Request.Params[postEventArgumentID] != "Search")
                    return;

                if (IsPostBack)
                {
                    // Perform search
                    performSearch();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Empty inputs leave their filter unset. Dates are parsed with the current thread culture,
        /// and text that does not parse throws FormatException to the caller. The supplier prefers
        /// the resolved hidden id and falls back to matching the typed text as a name, while the
        /// customer is filtered only by id.
        /// </summary>
        private void performSearch()
        {
            TPSInvoiceBLL tpsInvoiceBLL = new TPSInvoiceBLL(SupplyTrackPage.getLoginInfo());
            TPSInvoiceFinder tpsinvoiceFinder = new TPSInvoiceFinder();

            if (txtInvoiceNumber.Text.Length > 0)
                tpsinvoiceFinder.NumeroFactura = txtInvoiceNumber.Text;

            if (txtInvoiceDate.Text.Length > 0)
                tpsinvoiceFinder.FechaInicio = DateTime.Parse(txtInvoiceDate.Text);

            if (TextBoxDateTo.Text.Length > 0)
                tpsinvoiceFinder.FechaFin = DateTime.Parse(TextBoxDateTo.Text);

            if (hdnIdSupplierLocation.Value != string.Empty && hdnIdSupplierLocation.Value != "-1")
                tpsinvoiceFinder.IdUbicacionProveedor = System.Convert.ToInt32(hdnIdSupplierLocation.Value);
            else if (txtSupplierLocation.Text != string.Empty)
                tpsinvoiceFinder.ProveedorNombre = txtSupplierLocation.Text;

            if (hdnIdCustomerLocation.Value != string.Empty && hdnIdCustomerLocation.Value != "-1")
                tpsinvoiceFinder.IdUbicacionCliente = System.Convert.ToInt32(hdnIdCustomerLocation.Value);

            if (txtControlNumber.Text.Length > 0)
                tpsinvoiceFinder.NoControl = txtControlNumber.Text;

            // Filters only when the selected value is 1 to 10 digits, so any non-numeric entry
            // leaves the currency open. A ten-digit value above 2147483647 makes Convert.ToInt32
            // throw OverflowException.
            if (DropDownListCurrency.Items.Count > 0 && DropDownListCurrency.SelectedValue != "" && Regex.IsMatch(DropDownListCurrency.SelectedValue, @"^\d{1,10}$"))
                tpsinvoiceFinder.IdMoneda = System.Convert.ToInt32(DropDownListCurrency.SelectedValue);

            if (DropDownListAnnex.Items.Count > 0 && DropDownListAnnex.SelectedValue != "" && Regex.IsMatch(DropDownListAnnex.SelectedValue, @"^\d{1,10}$"))
                tpsinvoiceFinder.IdAnexo = System.Convert.ToInt32(DropDownListAnnex.SelectedValue);

            if (txtServiceNumber.Text.Length > 0)
                tpsinvoiceFinder.ServiceNumber = txtServiceNumber.Text;

            // Only the presence of the parameter counts; any value turns the flag on.
            if (Request.QueryString["AbailableToRelate"] != null)
                tpsinvoiceFinder.AbailableToRelate = true;

            // Add: Restriction for Office of user
            tpsinvoiceFinder.IdEntidadElaboro = System.Convert.ToInt32(Session["idEntidad"]);

            IList<TPSInvoice> tpsInvoiceCollection = tpsInvoiceBLL.Select(tpsinvoiceFinder);

            gridTPSInvoices.DataSource = tpsInvoiceCollection;
            gridTPSInvoices.DataBind();
        }

        /// <summary>
        /// Acts only when exactly one record is selected. Without a Pop parameter it opens the edit
        /// page with the id as TPSKey. With any Pop value it registers a script that adds the id to
        /// the opener's grdRelatedTPSInvoice and closes the window.
        /// </summary>
        protected void OnRecordSelected(object sender, GridRecordEventArgs e)
        {
            try
            {
                if (e.RecordsCollection != null && e.RecordsCollection.Count == 1)
                {
                    string idTPSInvoice = ((Hashtable)e.RecordsCollection[0])["IdTPSInvoice"].ToString();

                    if (Request.QueryString["Pop"] == null)
                        Response.Redirect("Pag_AddTPSInvoice.aspx?TPSKey=" + idTPSInvoice);
                    else
                        ScriptManager.RegisterStartupScript(UpdatePanelResults, this.GetType(), "searchAsPopUp", "window.opener.grdRelatedTPSInvoice.executeUpdate({ 'Add': " + idTPSInvoice + " }); window.close();", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
