/*
 * Creates a new purchase or sale invoice prefilled from an existing one, whose id the first
 * request finds in session under tmpIdPurchaseInvoice or tmpIdSalesInvoice. Page_Load checks
 * access, applies roles and culture, registers the popup scripts and, on the first request only,
 * fills the catalogs before Fill_Invoice and Show_Invoice copy the source header into the
 * controls; number, control number, date and totals are left blank. Resolved parties live in
 * hidden fields (hdn*). The validate handlers fill those fields whether a popup postback carrying
 * an event argument triggers them or they are called directly, and Correct_Fields and the Apply
 * methods read them back. btnAply_Click checks the new number and quantities, runs validation,
 * passes the built invoice plus order-detail links to InsertSameInvoice and redirects. Retentions
 * are edited in a grid backed by a ViewState list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web.UI.WebControls;
using Brimelor.Shared.Enums;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSameInvoice : SupplyTrackPage
    {
        /// <summary>
        /// True only when the query string carries Sale with the exact, case-sensitive value
        /// "true"; a missing key, "True" or "1" all select purchase mode. Page_Load, AddFilterToAC,
        /// Show_Invoice and btnAply_Click write the same test out inline, so a change to how sale
        /// mode is detected has to be made in those places as well.
        /// </summary>
        public bool Sale
        {
            get { return Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "true"; }
        }

        /// <summary>
        /// Only the presence of the SCM key counts, so ?SCM=1, ?SCM=0 and an empty ?SCM= all switch
        /// to SCM mode. In that mode the page checks role 1093 instead of 1091, hides the order and
        /// carrier inputs, forces invoice type 'S' on save and redirects back with ?SCM=1.
        /// </summary>
        public bool SCM
        {
            get { return Request.QueryString["SCM"] != null; }
        }

        /// <summary>
        /// Retentions attached to the new invoice. They are kept in ViewState, so they survive
        /// postbacks of this page only. The add, edit and delete handlers of grdRetentions change
        /// this list, and both Apply methods send it with the invoice. Because ViewState serializes
        /// the list, RelRetentionInvoice has to stay serializable.
        /// </summary>
        protected IList<RelRetentionInvoice> lstRelRetention
        {
            get
            {
                // Nothing is stored yet on the first access in a page lifetime, so the lookup
                // yields null.
                object list = ViewState["lstRelRetention"];
                if (list == null)
                {
                    list = new List<RelRetentionInvoice>();
                    // The new list is stored before it is returned. Callers such as
                    // btnAddRetention_Click can then call Add on the returned instance, and the
                    // item is still in ViewState when ViewState is saved at the end of the
                    // request.
                    ViewState["lstRelRetention"] = list;
                }
                return (IList<RelRetentionInvoice>)list;
            }
            set
            {
                // A null assignment becomes an empty list, so the getter never hands out null and
                // grid binding and total calculation always get a list.
                ViewState["lstRelRetention"] = value ?? new List<RelRetentionInvoice>();
            }
        }

        /// <summary>
        /// Builds login data straight from the session keys culture, Login and IdCompania. Other
        /// methods on this page read objLoginInfo or call SupplyTrackPage.getLoginInfo instead. A
        /// missing key throws NullReferenceException and a non-numeric company id throws
        /// FormatException; neither is the validation exception that the handlers catch.
        /// </summary>
        private LoginInfo BuildSessionLoginInfo()
        {
            return new LoginInfo
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
        }

        /// <summary>
        /// Loads the currency catalog in the session culture into cmbCurrency. When the BLL throws
        /// a validation exception, the message goes to lblExceptions and the combo is still filled,
        /// from the empty list.
        /// </summary>
        protected void Fill_Currencies()
        {
            CatCurrencyBLL currencyBLL = new CatCurrencyBLL(SupplyTrackPage.getLoginInfo());
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = Session["culture"].ToString();
            IList<CatCurrency> currencies = new List<CatCurrency>();
            try
            {
                currencies = currencyBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Name is the displayed text and IdCatalog the item value. That is why Show_Invoice
            // and the contract and order handlers compare catalog ids against the items, and why
            // ApplyPurchaseInvoice parses the selected value as an integer.
            cmbCurrency.Fill(currencies, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Same load pattern as Fill_Currencies, for incoterms; both Apply methods later read the
        /// selected value with int.Parse.
        /// </summary>
        protected void Fill_Incoterms()
        {
            CatIncotermBLL incotermBLL = new CatIncotermBLL(SupplyTrackPage.getLoginInfo());
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = Session["culture"].ToString();
            IList<CatIncoterm> incoterms = new List<CatIncoterm>();
            try
            {
                incoterms = incotermBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            cmbIncoterm.Fill(incoterms, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Same pattern for banks, but the BLL gets its login data from BuildSessionLoginInfo
        /// rather than getLoginInfo.
        /// </summary>
        protected void Fill_Banks()
        {
            CatBankBLL bankBLL = new CatBankBLL(BuildSessionLoginInfo());
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = Session["culture"].ToString();
            IList<CatBank> banks = new List<CatBank>();
            try
            {
                banks = bankBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            cmbBank.Fill(banks, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Same pattern for payment conditions; cmbPaymentTerms_SelectedIndexChanged fills the
        /// descriptive text next to the combo separately.
        /// </summary>
        protected void Fill_PaymentTerms()
        {
            CatPaymentConditionBLL paymentBLL = new CatPaymentConditionBLL(BuildSessionLoginInfo());
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = Session["culture"].ToString();
            IList<CatPaymentCondition> conditions = new List<CatPaymentCondition>();
            try
            {
                conditions = paymentBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            cmbPaymentTerms.Fill(conditions, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Narrows the buyer autocomplete to one entity: the supplier id in sale mode and the
        /// customer id in purchase mode, with an empty hidden field read as 0. For example,
        /// hdnCustomerId "42" in purchase mode sets idFilter to 42, while an empty field gives 0
        /// and leaves any earlier filter untouched. Show_Customer calls this right after writing
        /// hdnCustomerId.
        /// </summary>
        private void AddFilterToAC()
        {
            int idEntity;
            if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "true")
                idEntity = int.Parse(hdnSupplierId.Value.Equals(string.Empty) ? "0" : hdnSupplierId.Value);
            else
                idEntity = int.Parse(hdnCustomerId.Value.Equals(string.Empty) ? "0" : hdnCustomerId.Value);

            // Only positive ids are applied, so zero never overwrites an earlier filter.
            if (idEntity > 0)
                txtAutoCompBuyer.idFilter = idEntity;
        }

        /// <summary>
        /// Loads the source invoice with the sale or purchase BLL chosen by Sale and hands it to
        /// the matching Show_Invoice overload, which fills every header control. A validation
        /// failure from Select is shown in lblExceptions and nothing is copied.
        /// </summary>
        protected void Fill_Invoice(int idFactura)
        {
            try
            {
                if (Sale)
                {
                    FacturaVentaBLL saleBLL = new FacturaVentaBLL(SupplyTrackPage.getLoginInfo());
                    FacturaVenta saleInvoice = saleBLL.Select(idFactura);
                    Show_Invoice(saleInvoice);
                }
                else
                {
                    FacturaCompraBLL purchaseBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                    FacturaCompra purchaseInvoice = purchaseBLL.Select(idFactura);
                    Show_Invoice(purchaseInvoice);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Replaces the ViewState retention list and binds grdRetentions to it. Binding the
        /// property rather than the argument means a null argument shows an empty grid.
        /// </summary>
        private void Fill_RetentionsInvoice(IList<RelRetentionInvoice> lstRetentions)
        {
            lstRelRetention = lstRetentions;
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
        }

        /// <summary>
        /// Rebuilds a retention dropdown. The placeholder item with value "-1" goes in first, and
        /// AppendDataBoundItems keeps it when DataBind appends the catalog rows after it. Items and
        /// selection are cleared first, so calling this again on the same list, as happens for each
        /// edited grid row, does not pile up duplicates.
        /// </summary>
        private void Fill_Retentions(DropDownList ddl)
        {
            IList<CatRetention> retentions = getRetentions();
            ddl.Items.Clear();
            ddl.ClearSelection();
            ddl.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddl.AppendDataBoundItems = true;
            ddl.DataTextField = "Name";
            ddl.DataValueField = "IdCatalog";
            ddl.DataSource = retentions;
            ddl.DataBind();
        }

        /// <summary>
        /// Loads the retention catalog in the culture of the login data. On a validation failure
        /// the message is shown and an empty list is returned, so callers can bind without a null
        /// check.
        /// </summary>
        protected IList<CatRetention> getRetentions()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CatRetentionBLL retentionBLL = new CatRetentionBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder();
            IList<CatRetention> retentions = null;
            finder.Culture = loginInfo.Culture;
            try
            {
                retentions = retentionBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return retentions ?? new List<CatRetention>();
        }

        /// <summary>
        /// Hides the part-detail section through inline CSS (zero size, hidden visibility) rather
        /// than Visible = false. The tables are still rendered into the markup but take no space on
        /// screen.
        /// </summary>
        private void HidePartDetails()
        {
            tblPartDetail.Style.Add("height", "0px");
            tblPartDetail.Style.Add("width", "0px");
            tblPartDetail.Style.Add("visibility", "hidden");
            tblHeaderParts.Style.Add("height", "0px");
            tblHeaderParts.Style.Add("width", "0px");
            tblHeaderParts.Style.Add("visibility", "hidden");
        }

        /// <summary>
        /// Same CSS hiding for the service-detail section, used when the source invoice has no
        /// service lines.
        /// </summary>
        private void HideServiceDetails()
        {
            tblServiceDetail.Style.Add("height", "0px");
            tblServiceDetail.Style.Add("width", "0px");
            tblServiceDetail.Style.Add("visibility", "hidden");
        }

        /// <summary>
        /// Shows the user with the given login in the buyer autocomplete, setting valueID to the
        /// login and the text to the user name. An empty login clears the box, and a login with no
        /// match leaves the box as it was. When several users match, only the first is used.
        /// </summary>
        private void ShowBuyer(string login)
        {
            UserFinder userFinder = new UserFinder();
            UserBLL userBLL = new UserBLL(SupplyTrackPage.getLoginInfo());
            if (string.IsNullOrEmpty(login))
            {
                txtAutoCompBuyer.Clear();
            }
            else
            {
                userFinder.Login = login;
                IList<User> users = userBLL.SelectByLogin(userFinder);
                if (users.Count > 0)
                {
                    txtAutoCompBuyer.valueID = users[0].Login;
                    txtAutoCompBuyer.Text = users[0].Name;
                }
            }
        }

        /// <summary>
        /// Sets every total back to zero, formatted with "N3" in the current thread culture:
        /// "0.000" under en-US, "0,000" under a comma-decimal culture. The Apply methods parse
        /// these label texts with decimal.Parse under the same culture, so both sides agree as long
        /// as Page_Load has set the culture first.
        /// </summary>
        private void ResetTotals()
        {
            lblInfoSubtotalUSD.Text = 0.ToString("N3");
            lblInfoSubTotal.Text = 0.ToString("N3");
            lblInfoTaxes.Text = 0.ToString("N3");
            lblRetentions.Text = 0.ToString("N3");
            txtAdvances.Text = 0.ToString("N3");
            lblInfoTotalValue.Text = 0.ToString("N3");
        }

        /// <summary>
        /// Copies a sale invoice into the form. Each party is restored by writing its id into the
        /// hidden field and calling the validate handler directly with this as sender, the same
        /// path a popup postback takes. Order matters: the supplier handler receives a bare id and
        /// therefore resets order, incoterm, payment terms, currency, buyer and destination, so all
        /// of those are restored after it. Invoice number, control number and date are blanked and
        /// totals reset, so the copy needs a new identity before it is saved.
        /// </summary>
        protected void Show_Invoice(FacturaVenta invoice)
        {
            // In sale mode the supplier panel holds the company's own location. Fill_Invoice only
            // sends sale invoices here when Sale is true, so IdUbicacionCompania is the value that
            // normally lands in this field.
            hdnSupplierLocationId.Value = !Sale ? invoice.IdUbicacionProveedor.ToString() : invoice.IdUbicacionCompania.ToString();
            // The hidden value is a single id with no comma part, so this call ends by clearing
            // order, incoterm, payment terms, currency, buyer and destination; that is why it runs
            // before those fields are set.
            btnValidateSupplierLocation_Click1(this, new EventArgs());
            hdnCustomerLocationId.Value = invoice.IdUbicacionCliente.ToString();
            // Resolving the customer may enable the buyer box for users who hold the matching
            // role, and it narrows the autocomplete through AddFilterToAC.
            btnValidateCustomerLocation_Click1(this, new EventArgs());
            hdnDestinationLocationId.Value = invoice.IdUbicacion.ToString();
            // The destination is validated only after the supplier, because the supplier reset
            // calls Show_Destination(null) and would otherwise wipe it.
            btnValidateDestination_Click1(this, new EventArgs());
            // hdnSameSupplier keeps the source invoice's supplier id. When the user later types a
            // supplier location number, btnValidateSupplierLocation_Click1 passes this id to
            // SelectSupplierSameInvoice. The same id goes to session under tmpSameIdSupplier,
            // which nothing else in this class reads.
            hdnSameSupplier.Value = invoice.IdProveedor.ToString();
            Session.Add("tmpSameIdSupplier", invoice.IdProveedor);

            // The stored type character, e.g. 'S' as "S", is selected when loadInvoiceTypes
            // produced an item with that code; otherwise the "-" item is selected.
            if (ddlInvoiceType.Items.FindByValue(invoice.Tipo.ToString()) != null)
                ddlInvoiceType.SelectedValue = invoice.Tipo.ToString();
            else
                ddlInvoiceType.SelectedValue = "-";

            // These fields identify the original document and are left blank so the user has to
            // enter new ones; btnAply_Click rejects a number already used in the company.
            txtInvoiceNumber.Text = string.Empty;
            txtControlNumber.Text = string.Empty;
            txtInvoiceDate.Text = string.Empty;

            // Catalog values are selected only when the id exists in the loaded list, so a missing
            // currency leaves the combo at its current choice. Factor and exchange rate are copied
            // as text formatted by the current culture.
            if (cmbCurrency.Items.FindByValue(invoice.IdMoneda.ToString()) != null)
                cmbCurrency.SelectedValue = invoice.IdMoneda.ToString();
            txtCurrencyFactor.Text = invoice.FactorMoneda.ToString();
            txtCurrencyChange.Text = invoice.TipoCambio.ToString();
            // After selecting the payment terms, the change handler is called directly so that the
            // description label matches the selection; setting SelectedValue alone would not
            // update it.
            if (cmbPaymentTerms.Items.FindByValue(invoice.IdFormaPago.ToString()) != null)
            {
                cmbPaymentTerms.SelectedValue = invoice.IdFormaPago.ToString();
                cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            // Setting Text on a list control selects the item with that value, so this behaves
            // like setting SelectedValue.
            if (cmbBank.Items.FindByValue(invoice.IdBanco.ToString()) != null)
                cmbBank.Text = invoice.IdBanco.ToString();
            if (cmbIncoterm.Items.FindByValue(invoice.IdIncoterm.ToString()) != null)
                cmbIncoterm.SelectedValue = invoice.IdIncoterm.ToString();
            // A null contract or null observations leave the text boxes as they are rather than
            // writing null into them.
            if (invoice.Contrato != null)
                txtContract.Text = invoice.Contrato;
            if (invoice.Observaciones != null)
                txtObservations.Text = invoice.Observaciones;
            chkActive.Checked = invoice.Activo;

            // The buyer is set after both party lookups because the supplier handler clears the
            // autocomplete.
            ShowBuyer(invoice.Login);

            // A carrier is restored only for a positive id. The hidden field then feeds
            // btnValidateCarrier_Click, which on this first request has no event argument and
            // falls back to that field.
            if (invoice.IdTransportista > 0)
            {
                hdnCarrierLocationId.Value = invoice.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            // Totals are not copied; they start at zero for the new invoice.
            ResetTotals();

            // The order lines linked to the source invoice are fetched separately. If the BLL
            // raises a validation error, the list stays empty and the part section is hidden.
            IList<OrdenDetalle> orderDetails = new List<OrdenDetalle>();
            try
            {
                if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "true")
                {
                    FacturaVentaBLL saleBLL = new FacturaVentaBLL(SupplyTrackPage.getLoginInfo());
                    orderDetails = saleBLL.SelectOrderDetailsFromSameInvoice(invoice.IdFactura);
                }
                else
                {
                    FacturaCompraBLL purchaseBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                    orderDetails = purchaseBLL.SelectOrderDetailsFromSameInvoice(invoice.IdFactura);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            // Only a non-empty list is bound. Binding is also what creates the grid rows that
            // btnAply_Click and the Apply methods iterate later.
            if (orderDetails.Count > 0)
            {
                grdPurchaseInvoiceItems1.DataSource = orderDetails;
                grdPurchaseInvoiceItems1.DataBind();
            }
            else
            {
                HidePartDetails();
            }

            // Service lines come from the invoice object itself rather than from a separate query.
            if (invoice.DetallesServicios.Count > 0)
            {
                grdPurchaseInvoiceServiceItems1.DataSource = invoice.DetallesServicios;
                grdPurchaseInvoiceServiceItems1.DataBind();
            }
            else
            {
                HideServiceDetails();
            }

            // The source invoice id and date are left in session. Within this class, only
            // dteInvoice_DateChanged writes tmpInvoiceDate again and only Clean_Controls removes
            // tmpIdDocument.
            Session["tmpIdDocument"] = invoice.IdFactura;
            Session["tmpInvoiceDate"] = invoice.FechaFactura;
        }

        /// <summary>
        /// Purchase counterpart of the overload above, with three differences: the customer is
        /// resolved before the supplier, the supplier field takes IdUbicacionProveedor, and order
        /// lines always come from the purchase BLL built from BuildSessionLoginInfo. The supplier
        /// still comes before the destination and the catalog selections, because its bare-id call
        /// resets them.
        /// </summary>
        protected void Show_Invoice(FacturaCompra invoice)
        {
            hdnCustomerLocationId.Value = invoice.IdUbicacionCliente.ToString();
            btnValidateCustomerLocation_Click1(this, new EventArgs());
            // When a supplier number is typed later, the supplier lookup reads hdnCustomerId,
            // which the customer call just above has filled.
            hdnSupplierLocationId.Value = invoice.IdUbicacionProveedor.ToString();
            btnValidateSupplierLocation_Click1(this, new EventArgs());
            hdnDestinationLocationId.Value = invoice.IdUbicacion.ToString();
            btnValidateDestination_Click1(this, new EventArgs());
            hdnSameSupplier.Value = invoice.IdProveedor.ToString();
            Session.Add("tmpSameIdSupplier", invoice.IdProveedor);

            if (ddlInvoiceType.Items.FindByValue(invoice.Tipo.ToString()) != null)
                ddlInvoiceType.SelectedValue = invoice.Tipo.ToString();
            else
                ddlInvoiceType.SelectedValue = "-";

            txtInvoiceNumber.Text = string.Empty;
            txtControlNumber.Text = string.Empty;
            txtInvoiceDate.Text = string.Empty;

            if (cmbCurrency.Items.FindByValue(invoice.IdMoneda.ToString()) != null)
                cmbCurrency.SelectedValue = invoice.IdMoneda.ToString();
            txtCurrencyFactor.Text = invoice.FactorMoneda.ToString();
            txtCurrencyChange.Text = invoice.TipoCambio.ToString();
            if (cmbPaymentTerms.Items.FindByValue(invoice.IdFormaPago.ToString()) != null)
            {
                cmbPaymentTerms.SelectedValue = invoice.IdFormaPago.ToString();
                cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            if (cmbBank.Items.FindByValue(invoice.IdBanco.ToString()) != null)
                cmbBank.Text = invoice.IdBanco.ToString();
            if (cmbIncoterm.Items.FindByValue(invoice.IdIncoterm.ToString()) != null)
                cmbIncoterm.SelectedValue = invoice.IdIncoterm.ToString();
            if (invoice.Contrato != null)
                txtContract.Text = invoice.Contrato;
            if (invoice.Observaciones != null)
                txtObservations.Text = invoice.Observaciones;
            chkActive.Checked = invoice.Activo;

            ShowBuyer(invoice.Login);

            if (invoice.IdTransportista > 0)
            {
                hdnCarrierLocationId.Value = invoice.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            ResetTotals();

            // This BLL is built outside the try block, so a failure reading the session values
            // here is not turned into a message.
            FacturaCompraBLL purchaseBLL = new FacturaCompraBLL(BuildSessionLoginInfo());
            IList<OrdenDetalle> orderDetails = new List<OrdenDetalle>();
            try
            {
                orderDetails = purchaseBLL.SelectOrderDetailsFromSameInvoice(invoice.IdFactura);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            if (orderDetails.Count > 0)
            {
                grdPurchaseInvoiceItems1.DataSource = orderDetails;
                grdPurchaseInvoiceItems1.DataBind();
            }
            else
            {
                HidePartDetails();
            }

            if (invoice.DetallesServicios.Count > 0)
            {
                grdPurchaseInvoiceServiceItems1.DataSource = invoice.DetallesServicios;
                grdPurchaseInvoiceServiceItems1.DataBind();
            }
            else
            {
                HideServiceDetails();
            }

            Session["tmpIdDocument"] = invoice.IdFactura;
            Session["tmpInvoiceDate"] = invoice.FechaFactura;
        }

        /// <summary>
        /// Displays a supplier location and its owning entity; the entity is fetched by IdEntidad
        /// and the first match is used. Correct_Fields and the Apply methods later rely on
        /// hdnSupplierLocationId and hdnSupplierId being written here. hdnSupplierLocationNumber
        /// records the accepted number so that a later failed lookup can put it back into the text
        /// box. Null clears every field, disables supplier entry and drops tmpIdSupplier from
        /// session.
        /// </summary>
        protected void Show_Supplier(Ubicacion supplier)
        {
            if (supplier != null)
            {
                EntidadBLL entityBLL = new EntidadBLL((LoginInfo)Session["objLoginInfo"]);
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = supplier.IdEntidad;
                Entidad entity = entityBLL.Select(entityFinder)[0];
                lblInfoSupplierEntityNumber.Text = entity.NumeroEntidad;
                lblInfoSupplierName.Text = entity.RazonSocial;
                lblInfoSupplierAdress.Text = entity.Dir1;
                lblInfoSupplierCity.Text = entity.Ciudad;
                lblInfoSupplierZipCode.Text = entity.CP;
                lblInfoSupplierState.Text = entity.Estado;
                lblInfoSupplierCountry.Text = entity.Pais;
                lblInfoSupplierTaxId.Text = entity.RFC;
                txtSupplierLocation.Text = supplier.NumeroUbicacion;
                lblInfoSupplierLocationType.Text = supplier.TipoUbicacion;
                lblInfoSupplierLocationAddress.Text = supplier.Domicilio;
                lblInfoSupplierLocationCity.Text = supplier.Ciudad;
                lblInfoSupplierLocationZipCode.Text = supplier.CP;
                lblInfoSupplierLocationState.Text = supplier.Estado;
                lblInfoSupplierLocationCountry.Text = supplier.Pais;
                // The plain id overwrites any "id,1" form written by btnValidateOrder_Click, which
                // keeps the later int.Parse into session working.
                hdnSupplierLocationId.Value = supplier.IdUbicacion.ToString();
                hdnSupplierId.Value = supplier.IdEntidad.ToString();
                txtSupplierLocation.Enabled = true;
                hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;
                btnValidateSupplierLocation.Enabled = true;
            }
            else
            {
                lblInfoSupplierEntityNumber.Text = string.Empty;
                lblInfoSupplierName.Text = string.Empty;
                lblInfoSupplierAdress.Text = string.Empty;
                lblInfoSupplierCity.Text = string.Empty;
                lblInfoSupplierZipCode.Text = string.Empty;
                lblInfoSupplierState.Text = string.Empty;
                lblInfoSupplierCountry.Text = string.Empty;
                lblInfoSupplierTaxId.Text = string.Empty;
                txtSupplierLocation.Text = string.Empty;
                lblInfoSupplierLocationType.Text = string.Empty;
                lblInfoSupplierLocationAddress.Text = string.Empty;
                lblInfoSupplierLocationCity.Text = string.Empty;
                lblInfoSupplierLocationZipCode.Text = string.Empty;
                lblInfoSupplierLocationState.Text = string.Empty;
                lblInfoSupplierLocationCountry.Text = string.Empty;
                hdnSupplierLocationId.Value = string.Empty;
                hdnSupplierId.Value = string.Empty;
                txtSupplierLocation.Enabled = false;
                btnValidateSupplierLocation.Enabled = false;
                Session.Remove("tmpIdSupplier");
            }
        }

        /// <summary>
        /// Customer counterpart of Show_Supplier, with extra steps. It shows the bank selection
        /// only when the location has the Bank flag. It enables the buyer box for users with role
        /// 1091 (normal mode) or 1093 (SCM mode), the same codes Page_Load checks. It then filters
        /// the autocomplete via AddFilterToAC. Null clears the fields and disables the buyer box
        /// but, unlike the supplier branch, does not touch session.
        /// </summary>
        protected void Show_Customer(Ubicacion customer)
        {
            if (customer != null)
            {
                EntidadBLL entityBLL = new EntidadBLL((LoginInfo)Session["objLoginInfo"]);
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = customer.IdEntidad;
                Entidad entity = entityBLL.Select(entityFinder)[0];
                lblInfoCustomerEntityNumber.Text = entity.NumeroEntidad;
                lblInfoCustomerName.Text = entity.RazonSocial;
                lblInfoCustomerAdress.Text = entity.Dir1;
                lblInfoCustomerCity.Text = entity.Ciudad;
                lblInfoCustomerZipCode.Text = entity.CP;
                lblInfoCustomerState.Text = entity.Estado;
                lblInfoCustomerCountry.Text = entity.Pais;
                lblInfoCustomerTaxId.Text = entity.RFC;
                txtCustomerLocation.Text = customer.NumeroUbicacion;
                lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
                lblInfoCustomerLocationAddress.Text = customer.Domicilio;
                lblInfoCustomerLocationCity.Text = customer.Ciudad;
                lblInfoCustomerLocationZipCode.Text = customer.CP;
                lblInfoCustomerLocationState.Text = customer.Estado;
                lblInfoCustomerLocationCountry.Text = customer.Pais;
                // Chained assignment: both the bank table and its label take the location's Bank
                // flag.
                tblBank.Visible = lblBank.Visible = customer.Bank;
                hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
                hdnCustomerId.Value = customer.IdEntidad.ToString();
                if ((!SCM && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1091"))
                    || (SCM && new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1093")))
                {
                    txtAutoCompBuyer.Enabled(true);
                }
                // Called after hdnCustomerId has been written, so in purchase mode the filter uses
                // the new customer.
                AddFilterToAC();
                hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;
            }
            else
            {
                lblInfoCustomerEntityNumber.Text = string.Empty;
                lblInfoCustomerName.Text = string.Empty;
                lblInfoCustomerAdress.Text = string.Empty;
                lblInfoCustomerCity.Text = string.Empty;
                lblInfoCustomerZipCode.Text = string.Empty;
                lblInfoCustomerState.Text = string.Empty;
                lblInfoCustomerCountry.Text = string.Empty;
                lblInfoCustomerTaxId.Text = string.Empty;
                txtCustomerLocation.Text = string.Empty;
                lblInfoCustomerLocationType.Text = string.Empty;
                lblInfoCustomerLocationAddress.Text = string.Empty;
                lblInfoCustomerLocationCity.Text = string.Empty;
                lblInfoCustomerLocationZipCode.Text = string.Empty;
                lblInfoCustomerLocationState.Text = string.Empty;
                lblInfoCustomerLocationCountry.Text = string.Empty;
                hdnCustomerLocationId.Value = string.Empty;
                hdnCustomerId.Value = string.Empty;
                txtAutoCompBuyer.Enabled(false);
            }
        }

        /// <summary>
        /// Shows a carrier entity. hdnCarrierLocationId receives the entity id, which the Apply
        /// methods save as IdTransportista and which Show_Invoice passes back in.
        /// hdnCarrierLocationNumber keeps the accepted number for restoring the box after a failed
        /// lookup.
        /// </summary>
        protected void Show_Carrier(Transportista carrier)
        {
            if (carrier != null)
            {
                hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                txtCarrierLocation.Text = carrier.NumeroEntidad;
                lblInfoCarrierName.Text = carrier.RazonSocial;
                lblInfoCarrierAdress.Text = carrier.Dir1;
                lblInfoCarrierCity.Text = carrier.Ciudad;
                lblInfoCarrierZipCode.Text = carrier.CP;
                lblInfoCarrierState.Text = carrier.Estado;
                lblInfoCarrierCountry.Text = carrier.Pais;
                hdnCarrierLocationNumber.Value = txtCarrierLocation.Text;
            }
            else
            {
                hdnCarrierLocationId.Value = string.Empty;
                txtCarrierLocation.Text = string.Empty;
                lblInfoCarrierName.Text = string.Empty;
                lblInfoCarrierAdress.Text = string.Empty;
                lblInfoCarrierCity.Text = string.Empty;
                lblInfoCarrierState.Text = string.Empty;
                lblInfoCarrierCountry.Text = string.Empty;
                hdnCarrierLocationNumber.Value = string.Empty;
            }
        }

        /// <summary>
        /// Shows a destination location. Besides the location id, it stores the owning entity in
        /// hdnDestinationId, which Correct_Fields requires and the Apply methods save as
        /// IdEntidadDestino. Null clears all of it.
        /// </summary>
        protected void Show_Destination(Ubicacion destination)
        {
            if (destination != null)
            {
                lblInfoDestinationEntityNumber.Text = destination.NumeroEntidad;
                lblInfoDestinationName.Text = destination.RazonSocial;
                txtDestinationLocation.Text = destination.NumeroUbicacion;
                lblInfoDestinationLocationType.Text = destination.TipoUbicacion;
                lblInfoDestinationLocationAdress.Text = destination.Domicilio;
                lblInfoDestinationLocationCity.Text = destination.Ciudad;
                lblInfoDestinationLocationZipCode.Text = destination.CP;
                lblInfoDestinationLocationState.Text = destination.Estado;
                lblInfoDestinationLocationCountry.Text = destination.Pais;
                hdnDestinationLocationId.Value = destination.IdUbicacion.ToString();
                hdnDestinationId.Value = destination.IdEntidad.ToString();
                hdnDestinationLocationNumber.Value = txtDestinationLocation.Text;
            }
            else
            {
                lblInfoDestinationEntityNumber.Text = string.Empty;
                lblInfoDestinationName.Text = string.Empty;
                txtDestinationLocation.Text = string.Empty;
                lblInfoDestinationLocationType.Text = string.Empty;
                lblInfoDestinationLocationAdress.Text = string.Empty;
                lblInfoDestinationLocationCity.Text = string.Empty;
                lblInfoDestinationLocationZipCode.Text = string.Empty;
                lblInfoDestinationLocationState.Text = string.Empty;
                lblInfoDestinationLocationCountry.Text = string.Empty;
                hdnDestinationLocationId.Value = string.Empty;
                hdnDestinationId.Value = string.Empty;
                hdnDestinationLocationNumber.Value = string.Empty;
            }
        }

        /// <summary>
        /// Returns the form and the session keys this page uses to an empty state. Retentions and
        /// advances become zero formatted with "N3", while subtotal, USD value, taxes and total
        /// become "0"; both forms parse with decimal.Parse. The ViewState retention list and the
        /// grids are left untouched.
        /// </summary>
        protected void Clean_Controls()
        {
            Session.Remove("tmpIdPurchaseInvoice");
            Session.Remove("tmpIdSupplier");
            Session.Remove("tmpIdCustomer");
            Session.Remove("Authorized");
            Session.Remove("tmpIdDocument");
            Session.Remove("tmpDocumentType");
            Session.Remove("tmpIdLocationSupplier");
            Session.Remove("tmpIdLocationCustomer");

            txtCarrierLocation.Text = string.Empty;
            txtContract.Text = string.Empty;
            txtControlNumber.Text = string.Empty;
            txtCurrencyChange.Text = string.Empty;
            txtCurrencyFactor.Text = string.Empty;
            txtCustomerLocation.Text = string.Empty;
            txtDestinationLocation.Text = string.Empty;
            txtInvoiceDate.Text = string.Empty;
            txtInvoiceNumber.Text = string.Empty;
            txtObservations.Text = string.Empty;
            txtOrder.Text = string.Empty;
            lblRetentions.Text = 0.ToString("N3");
            lblInfoSubTotal.Text = "0";
            lblInfoSubtotalUSD.Text = "0";
            txtSupplierLocation.Text = string.Empty;
            lblInfoTaxes.Text = "0";
            lblInfoTotalValue.Text = "0";
            txtAdvances.Text = 0.ToString("N3");
            txtSupplierLocation.Enabled = false;

            // SelectedIndex -1 clears the selection of each catalog combo without removing its
            // items.
            cmbBank.SelectedIndex = -1;
            cmbCurrency.SelectedIndex = -1;
            cmbIncoterm.SelectedIndex = -1;
            cmbPaymentTerms.SelectedIndex = -1;
            txtAutoCompBuyer.Clear();
            txtAutoCompBuyer.Enabled(false);

            hdnCarrierLocationId.Value = string.Empty;
            hdnCustomerId.Value = string.Empty;
            hdnCustomerLocationId.Value = string.Empty;
            hdnDestinationId.Value = string.Empty;
            hdnDestinationLocationId.Value = string.Empty;
            hdnOrderId.Value = string.Empty;
            hdnSupplierId.Value = string.Empty;
            hdnSupplierLocationId.Value = string.Empty;
            hdnInvoiceId.Value = string.Empty;

            lblInfoCustomerEntityNumber.Text = string.Empty;
            lblInfoCustomerName.Text = string.Empty;
            lblInfoCustomerAdress.Text = string.Empty;
            lblInfoCustomerCity.Text = string.Empty;
            lblInfoCustomerZipCode.Text = string.Empty;
            lblInfoCustomerState.Text = string.Empty;
            lblInfoCustomerCountry.Text = string.Empty;
            lblInfoCustomerTaxId.Text = string.Empty;
            lblInfoCustomerLocationType.Text = string.Empty;
            lblInfoCustomerLocationAddress.Text = string.Empty;
            lblInfoCustomerLocationCity.Text = string.Empty;
            lblInfoCustomerLocationZipCode.Text = string.Empty;
            lblInfoCustomerLocationState.Text = string.Empty;
            lblInfoCustomerLocationCountry.Text = string.Empty;

            lblInfoSupplierEntityNumber.Text = string.Empty;
            lblInfoSupplierName.Text = string.Empty;
            lblInfoSupplierAdress.Text = string.Empty;
            lblInfoSupplierCity.Text = string.Empty;
            lblInfoSupplierZipCode.Text = string.Empty;
            lblInfoSupplierState.Text = string.Empty;
            lblInfoSupplierCountry.Text = string.Empty;
            lblInfoSupplierTaxId.Text = string.Empty;
            lblInfoSupplierLocationType.Text = string.Empty;
            lblInfoSupplierLocationAddress.Text = string.Empty;
            lblInfoSupplierLocationCity.Text = string.Empty;
            lblInfoSupplierLocationZipCode.Text = string.Empty;
            lblInfoSupplierLocationState.Text = string.Empty;
            lblInfoSupplierLocationCountry.Text = string.Empty;

            lblInfoCarrierName.Text = string.Empty;
            lblInfoCarrierAdress.Text = string.Empty;
            lblInfoCarrierCity.Text = string.Empty;
            lblInfoCarrierState.Text = string.Empty;
            lblInfoCarrierCountry.Text = string.Empty;

            lblInfoDestinationEntityNumber.Text = string.Empty;
            lblInfoDestinationName.Text = string.Empty;
            lblInfoDestinationLocationType.Text = string.Empty;
            lblInfoDestinationLocationAdress.Text = string.Empty;
            lblInfoDestinationLocationCity.Text = string.Empty;
            lblInfoDestinationLocationZipCode.Text = string.Empty;
            lblInfoDestinationLocationState.Text = string.Empty;
            lblInfoDestinationLocationCountry.Text = string.Empty;

            lblHeaderMessages.Text = string.Empty;
            lblMessages.Text = string.Empty;
            lblExceptions.Text = string.Empty;
            btnValidateSupplierLocation.Enabled = false;
        }

        /// <summary>
        /// Server-side check of what the validators cannot see: a valid date, plus resolved
        /// supplier, customer and destination, each needing both its location and entity hidden
        /// fields. Messages accumulate in lblMessages separated by &lt;br/&gt; and are copied to
        /// the header label; an empty result means success. For example, a missing supplier and
        /// destination give two lines and false.
        /// </summary>
        protected bool Correct_Fields()
        {
            lblMessages.Text = string.Empty;
            // Validate is called explicitly so that IsValid reflects the current date text before
            // it is read.
            vldInvoiceDate.Validate();
            if (!vldInvoiceDate.IsValid)
                lblMessages.Text = LocRM.GetString("InvoiceDateInvalid") + "<br/>";
            if (hdnSupplierLocationId.Value.Equals(string.Empty) || hdnSupplierId.Value.Equals(string.Empty))
                lblMessages.Text = lblMessages.Text + LocRM.GetString("SupplierRequired") + "<br/>";
            if (hdnCustomerLocationId.Value.Equals(string.Empty) || hdnCustomerId.Value.Equals(string.Empty))
                lblMessages.Text = lblMessages.Text + LocRM.GetString("CustomerRequired") + "<br/>";
            if (hdnDestinationLocationId.Value.Equals(string.Empty) || hdnDestinationId.Value.Equals(string.Empty))
                lblMessages.Text = lblMessages.Text + LocRM.GetString("DestinationRequired") + "<br/>";
            lblHeaderMessages.Text = lblMessages.Text;
            return lblMessages.Text.Equals(string.Empty);
        }

        /// <summary>
        /// Runs on every request, postbacks included: access check, role-based locking, culture and
        /// resource manager, SCM hiding, popup script registration and grid headers. Only the first
        /// request sets captions, fills catalogs and loads the source invoice from session. The
        /// event handlers run after this method, so they rely on the culture and LocRM set here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The mode is passed to the purchase-invoice BLL, which performs the access check
                // in both sale and purchase mode.
                int scmMode = 0;
                if (SCM)
                    scmMode = 1;

                FacturaCompraBLL accessBLL = new FacturaCompraBLL((LoginInfo)Session["objLoginInfo"], scmMode);
                // Response.Redirect ends the request by aborting the thread. That exception is not
                // a SupplyTrackValidationException, so the catch below does not swallow it.
                if (!accessBLL.CanAccess())
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                // Users without role 1091 in normal mode, or without 1093 in SCM mode, get buyer,
                // payment terms, incoterm, currency, exchange rate and factor locked, including
                // their popup buttons. Show_Customer checks the same role codes before re-enabling
                // the buyer box.
                if ((scmMode != 1 && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1091"))
                    || (scmMode == 1 && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1093")))
                {
                    txtAutoCompBuyer.Enabled(false);
                    cmbPaymentTerms.Enabled = false;
                    cmbIncoterm.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtCurrencyChange.Enabled = false;
                    txtCurrencyFactor.Enabled = false;
                    btnOpenSearchCurrency.Disabled = true;
                    btnOpenSearchPayment.Disabled = true;
                    btnOpenSearchIncoterm.Disabled = true;
                }

                lblMessages.Text = string.Empty;
                lblHeaderMessages.Text = string.Empty;
                lblHeaderMessagesInvoiceData.Text = string.Empty;

                // CurrentCulture gets a specific culture built from the session value, since
                // formatting needs one, while the UI culture takes the value as given. Every
                // decimal.Parse, Convert.ToDecimal and N3 format on this page depends on this
                // line.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // The resource manager is rebuilt on every request from the AppStrings setting;
                // every LocRM lookup below and in the handlers depends on it.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // In SCM mode the part grid and the order, invoice type and carrier inputs are
                // hidden on every request. The type's compare validator is also disabled, so a
                // hidden control cannot fail validation.
                if (SCM)
                {
                    tblPartDetail.Style.Add("height", "0px");
                    tblPartDetail.Style.Add("width", "0px");
                    tblPartDetail.Style.Add("visibility", "hidden");
                    lblOrder.Visible = false;
                    txtOrder.Visible = false;
                    btnValidateOrder.Visible = false;
                    btnOpenSearchOrder.Visible = false;
                    lblInvoiceType.Visible = false;
                    ddlInvoiceType.Visible = false;
                    cmvInvoiceType.Visible = false;
                    cmvInvoiceType.Enabled = false;
                    tableCarrierBack.Visible = false;
                    lblCarrierNumber.Visible = false;
                    txtCarrierLocation.Visible = false;
                    btnValidateCarrier.Visible = false;
                    btnOpenSearchCarrier.Style.Add("Visibility", "hidden");
                    lblCarrierName.Visible = false;
                    lblCarrierAdress.Visible = false;
                    lblCarrierCity.Visible = false;
                    lblCarrierZipCode.Visible = false;
                    lblCarrierState.Visible = false;
                    lblCarrierCountry.Visible = false;
                }

                // Each popup helper is registered once per rendered page, because the key checked
                // is the same key passed to RegisterClientScriptBlock. The client ids passed in
                // tie each popup to the validate button and text box it posts back through.
                Script script = new Script();

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchOrder"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchOrder", script.OpenPopUpWindowWithRequiredValue("OpenWindowSearchOrder", "Pop_SearchPurchaseOrders.aspx", btnValidateOrder.ClientID, txtOrder.ClientID, hdnSupplierId.ClientID, LocRM.GetString("NeedSupplierFirst"), 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCurrency"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCurrency", script.OpenPopUpWindow("OpenWindowSearchCurrency", "Pop_AddCurrencies.aspx", btnValidateCurrency.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBank"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchBank", script.OpenPopUpWindow("OpenWindowSearchBank", "Pop_AddBanks.aspx", btnValidateBank.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchIncoterm"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchIncoterm", script.OpenPopUpWindow("OpenWindowSearchIncoterm", "Pop_AddIncoterms.aspx", btnValidateIncoterm.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPayment"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchPayment", script.OpenPopUpWindow("OpenWindowSearchPayment", "Pop_AddPaymentTerms.aspx", btnValidatePayment.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchContract", script.OpenPopUpWindowWithRequiredValue("OpenWindowSearchContract", "Pop_SearchContract.aspx", btnValidateContract.ClientID, txtContract.ClientID, hdnDateInvoice.ClientID, LocRM.GetString("NeedDateFirst"), 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchObservations"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchObservations", script.OpenPopUpWindow("OpenWindowSearchObservations", "Pop_AddObservations.aspx", btnValidateObservations.ClientID, txtObservations.ClientID, 670, 550), true);
                // The supplier search is tied to hdnCustomerLocationId. This matches the server
                // side, where supplier entry is enabled only after the customer handler has filled
                // both customer hidden fields.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplierLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchSupplierLocation", script.OpenPopUpWindowWithRequiredValue("OpenWindowSearchSupplierLocation", "Pop_SearchSuppliers.aspx", btnValidateSupplierLocation.ClientID, txtSupplierLocation.ClientID, hdnCustomerLocationId.ClientID, "You have to select a customer first", 700, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchDestinationLocation", script.OpenPopUpWindow("OpenWindowSearchDestinationLocation", "Pop_SearchLocations.aspx", btnValidateDestination.ClientID, txtDestinationLocation.ClientID, 700, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomerLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomerLocation", script.OpenPopUpWindow("OpenWindowSearchCustomerLocation", "Pop_SearchCustomers.aspx", btnValidateCustomerLocation.ClientID, txtCustomerLocation.ClientID, 700, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrierLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCarrierLocation", script.OpenPopUpWindow("OpenWindowSearchCarrierLocation", "Pop_SearchCarriers.aspx", btnValidateCarrier.ClientID, txtCarrierLocation.ClientID, 700, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddAdvances"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddAdvances", script.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvance.aspx", hdnInvoiceId.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddPurchaseInvoiceDetails"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddPurchaseInvoiceDetails()", script.OpenPopUpWindow("OpenWindowAddPurchaseInvoiceDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600), true);
                // The print and audit URLs read hdnInvoiceId in the browser at click time, so they
                // use whatever id the field holds when clicked.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenPrintInvoice"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenPrintInvoice", script.OpenPopUpWindowWithoutQuotes("OpenPrintInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=F&Id='+ document.getElementById('" + hdnInvoiceId.ClientID + "').value", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenAuditInvoice"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenAuditInvoice", script.OpenPopUpWindowWithoutQuotes("OpenAuditInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=AF&Id='+ document.getElementById('" + hdnInvoiceId.ClientID + "').value", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenPart"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenPart", script.OpenPopUpWindowUnknowUrl("OpenPart", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentNew"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenCarrierDocumentNew", script.RedirectCarrierDocument("OpenCarrierDocumentNew", true, true, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentExist"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenCarrierDocumentExist", script.RedirectCarrierDocument("OpenCarrierDocumentExist", true, false, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddDetails"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddDetails", script.OpenPopUpWindow("OpenWindowAddDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddSerialNumbers"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddSerialNumbers", script.OpenPopUpWindow("OpenWindowAddSerialNumbers", "Pop_AddSerialNumbers.aspx", "grdEditSerialNumbers", 450, 350), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddTaxes"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddTaxes", script.OpenPopUpWindow("OpenWindowAddTaxes", "Pop_AddTaxes.aspx", "grdEditTaxes", 450, 350), true);

                // Column headers are set by position on every request, so the indexes must follow
                // the column order in the markup; moving a column shifts its caption.
                grdPurchaseInvoiceItems1.Columns[1].HeaderText = LocRM.GetString("Orden");
                grdPurchaseInvoiceItems1.Columns[2].HeaderText = Resources.SupplyTrack.Release;
                grdPurchaseInvoiceItems1.Columns[3].HeaderText = LocRM.GetString("Item");
                grdPurchaseInvoiceItems1.Columns[4].HeaderText = LocRM.GetString("Parte");
                grdPurchaseInvoiceItems1.Columns[5].HeaderText = LocRM.GetString("Descripcion");
                grdPurchaseInvoiceItems1.Columns[6].HeaderText = LocRM.GetString("FechaEntrega");
                grdPurchaseInvoiceItems1.Columns[7].HeaderText = Resources.SupplyTrack.OrderedQuantity;
                grdPurchaseInvoiceItems1.Columns[8].HeaderText = LocRM.GetString("CantidadPendiente");
                grdPurchaseInvoiceItems1.Columns[9].HeaderText = Resources.SupplyTrack.ReleaseQuantity;
                grdPurchaseInvoiceItems1.Columns[10].HeaderText = LocRM.GetString("AmounToInvoice");
                grdPurchaseInvoiceItems1.Columns[11].HeaderText = LocRM.GetString("UMC");
                grdPurchaseInvoiceItems1.Columns[12].HeaderText = LocRM.GetString("PU");
                grdPurchaseInvoiceServiceItems1.Columns[2].HeaderText = LocRM.GetString("Item");
                grdPurchaseInvoiceServiceItems1.Columns[3].HeaderText = LocRM.GetString("Servicio");
                grdPurchaseInvoiceServiceItems1.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                grdPurchaseInvoiceServiceItems1.Columns[5].HeaderText = LocRM.GetString("Observaciones");
                grdPurchaseInvoiceServiceItems1.Columns[6].HeaderText = LocRM.GetString("Qty");
                grdPurchaseInvoiceServiceItems1.Columns[7].HeaderText = LocRM.GetString("PU");

                // First request only: everything below must run before the source invoice is
                // loaded.
                if (!Page.IsPostBack)
                {
                    if (SCM)
                    {
                        Title = LocRM.GetString("FacturasCompraSCM");
                        lblTitulo.InnerHtml = LocRM.GetString("FacturasCompraSCM");
                        // Chained assignment: all three controls receive false.
                        txtOrder.Enabled = btnValidateOrder.Visible = btnOpenSearchOrder.Visible = false;
                        txtCarrierLocation.Enabled = btnValidateCarrier.Visible = btnOpenSearchCarrier.Visible = false;
                    }
                    else if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "true")
                    {
                        Title = Resources.SupplyTrack.SaleInvoice;
                        lblTitulo.InnerHtml = Resources.SupplyTrack.SaleInvoice;
                    }
                    else
                    {
                        Title = LocRM.GetString("PurchaseInvoice");
                        lblTitulo.InnerHtml = LocRM.GetString("PurchaseInvoice");
                    }

                    lblBank.Text = LocRM.GetString("Banco");
                    lblSupplierLocation.Text = LocRM.GetString("SupplierLocation");
                    lblSupplierEntityNumber.Text = LocRM.GetString("Numero");
                    lblSupplierName.Text = LocRM.GetString("RazonSocial");
                    lblSupplierAdress.Text = LocRM.GetString("Domicilio");
                    lblSupplierCity.Text = LocRM.GetString("Ciudad");
                    lblSupplierZipCode.Text = LocRM.GetString("CP");
                    lblSupplierState.Text = LocRM.GetString("Estado");
                    lblSupplierCountry.Text = LocRM.GetString("Pais");
                    lblSupplierTaxId.Text = LocRM.GetString("RFC");
                    lblSupplierNumber.Text = LocRM.GetString("NumeroUbicacion");
                    lblSupplierLocationType.Text = LocRM.GetString("TipoUbicacion");
                    lblSupplierLocationAddress.Text = LocRM.GetString("Domicilio");
                    lblSupplierLocationCity.Text = LocRM.GetString("Ciudad");
                    lblSupplierLocationZipCode.Text = LocRM.GetString("CP");
                    lblSupplierLocationState.Text = LocRM.GetString("Estado");
                    lblSupplierLocationCountry.Text = LocRM.GetString("Pais");
                    lblCustomerLocation.Text = LocRM.GetString("CustomerLocation");
                    lblCustomerEntityNumber.Text = LocRM.GetString("Numero");
                    lblCustomerName.Text = LocRM.GetString("RazonSocial");
                    lblCustomerAdress.Text = LocRM.GetString("Domicilio");
                    lblCustomerCity.Text = LocRM.GetString("Ciudad");
                    lblCustomerZipCode.Text = LocRM.GetString("CP");
                    lblCustomerState.Text = LocRM.GetString("Estado");
                    lblCustomerCountry.Text = LocRM.GetString("Pais");
                    lblCustomerTaxId.Text = LocRM.GetString("RFC");
                    lblCustomerNumber.Text = LocRM.GetString("NumeroUbicacion");
                    lblCustomerLocationType.Text = LocRM.GetString("TipoUbicacion");
                    lblCustomerLocationAddress.Text = LocRM.GetString("Domicilio");
                    lblCustomerLocationCity.Text = LocRM.GetString("Ciudad");
                    lblCustomerLocationZipCode.Text = LocRM.GetString("CP");
                    lblCustomerLocationState.Text = LocRM.GetString("Estado");
                    lblCustomerLocationCountry.Text = LocRM.GetString("Pais");
                    lblCarrierLocation.Text = LocRM.GetString("Transportista");
                    lblCarrierNumber.Text = LocRM.GetString("Numero");
                    lblCarrierName.Text = LocRM.GetString("RazonSocial");
                    lblCarrierAdress.Text = LocRM.GetString("Domicilio");
                    lblCarrierCity.Text = LocRM.GetString("Ciudad");
                    lblCarrierZipCode.Text = LocRM.GetString("CP");
                    lblCarrierState.Text = LocRM.GetString("Estado");
                    lblCarrierCountry.Text = LocRM.GetString("Pais");
                    lblDestination.Text = LocRM.GetString("DestinationLocation");
                    lblDestinationEntityNumber.Text = LocRM.GetString("Numero");
                    lblDestinationName.Text = LocRM.GetString("RazonSocial");
                    lblDestinationNumber.Text = LocRM.GetString("NumeroUbicacion");
                    lblDestinationLocationType.Text = LocRM.GetString("TipoUbicacion");
                    lblDestinationLocationAdress.Text = LocRM.GetString("Domicilio");
                    lblDestinationLocationCity.Text = LocRM.GetString("Ciudad");
                    lblDestinationLocationZipCode.Text = LocRM.GetString("CP");
                    lblDestinationLocationState.Text = LocRM.GetString("Estado");
                    lblDestinationLocationCountry.Text = LocRM.GetString("Pais");
                    lblCurrency.Text = LocRM.GetString("Moneda");
                    lblCurrencyChange.Text = LocRM.GetString("TipoCambio");
                    lblCurrencyFactor.Text = LocRM.GetString("FactorMoneda");
                    lblIncoterm.Text = LocRM.GetString("Incoterm");
                    lblInvoiceDate.Text = LocRM.GetString("Fecha");
                    lblInvoiceNumber.Text = LocRM.GetString("NumeroFactura");
                    lblInvoiceType.Text = LocRM.GetString("TipoFactura");
                    lblOrder.Text = LocRM.GetString("Orden");
                    lblPaymentTerms.Text = LocRM.GetString("CondicionesPago");
                    if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "true")
                        lblPurchaser.Text = Resources.SupplyTrack.Seller;
                    else
                        lblPurchaser.Text = LocRM.GetString("Comprador");
                    lblContract.Text = LocRM.GetString("Contrato");
                    lblControlNumber.Text = LocRM.GetString("NumeroControl");
                    lblObservations.Text = LocRM.GetString("Observaciones");
                    lblSubTotalUSD.Text = LocRM.GetString("ValorDolares");
                    lblSubTotal.Text = LocRM.GetString("SubTotal");
                    lblRetention.Text = LocRM.GetString("Retentions");
                    lblAdvances.Text = LocRM.GetString("Anticipo");
                    lblActive.Text = LocRM.GetString("Activo");
                    hdnlblOrders.Value = LocRM.GetString("Ordenes");
                    lblGetSameOrder.Text = LocRM.GetString("GetSameOrder");
                    lblGetSameServiceDetails.Text = LocRM.GetString("GetSameServiceDetails");
                    hdnCancel.Value = LocRM.GetString("Cancelar");
                    hdnLink.Value = LocRM.GetString("Ligar");
                    hdnUnlink.Value = LocRM.GetString("Desligar");
                    hdnModify.Value = LocRM.GetString("Modificar");
                    hdnEdit.Value = LocRM.GetString("Editar");
                    btnAply.Text = Resources.SupplyTrack.Apply;
                    btnDeleteSupplier.Text = LocRM.GetString("ClearSupplier");
                    divInvoiceData.InnerText = LocRM.GetString("DatosEncabezado");
                    divPartsDetails.InnerText = LocRM.GetString("Detalles");
                    requiredtxtInvoiceNumber.ToolTip = LocRM.GetString("InvoiceNumberRequired");
                    vldRequieredInvoiceDate.ToolTip = LocRM.GetString("InvoiceDateRequired");
                    vldCurrency.ToolTip = LocRM.GetString("CurrencyRequired");
                    vldCurrencyFactor.ToolTip = LocRM.GetString("CurrencyFactorRequired");
                    vldPaymentTerms.ToolTip = LocRM.GetString("PaymentTermsRequired");
                    vldIncoterms.ToolTip = LocRM.GetString("IncotermRequired");
                    vldAdvances.ToolTip = LocRM.GetString("PaymentAdvancesRequired");
                    rfvSupplierLocation.ToolTip = LocRM.GetString("SupplierRequired");
                    rfvDestinationLocation.ToolTip = LocRM.GetString("DestinationRequired");
                    rfvCustomerLocation.ToolTip = LocRM.GetString("CustomerRequired");
                    rfvCurrencyChange.ToolTip = LocRM.GetString("TipoCambioRequerido");

                    Fill_Currencies();
                    Fill_Incoterms();
                    Fill_Banks();
                    Fill_PaymentTerms();
                    // The catalogs are filled before Fill_Invoice because Show_Invoice selects a
                    // currency, incoterm, bank or payment term only when the id is already among
                    // the items.
                    Fill_Retentions(ddlRetention);
                    // Binds the still-empty retention list so the grid renders its empty state.
                    grdRetentions.DataSource = lstRelRetention;
                    grdRetentions.DataBind();
                    loadInvoiceTypes();
                    dteInvoice.SelectedDate = DateTime.Now;

                    // Any supplier id left in session is dropped, so the supplier lookup during
                    // Fill_Invoice writes a fresh one.
                    if (Session["tmpIdSupplier"] != null)
                        Session.Remove("tmpIdSupplier");

                    // The purchase key is checked first, so when both keys are present the
                    // purchase id is loaded, and Fill_Invoice still picks the BLL by Sale.
                    // hdnInvoiceId holds the source id until a save replaces it with the new id.
                    if (Session["tmpIdPurchaseInvoice"] != null)
                    {
                        hdnInvoiceId.Value = Session["tmpIdPurchaseInvoice"].ToString();
                        Fill_Invoice(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));
                    }
                    else if (Session["tmpIdSalesInvoice"] != null)
                    {
                        hdnInvoiceId.Value = Session["tmpIdSalesInvoice"].ToString();
                        Fill_Invoice(int.Parse(Session["tmpIdSalesInvoice"].ToString()));
                    }
                    else
                    {
                        // Without a source id, the page shows FacturaNoExiste in both header
                        // labels and leaves the form empty.
                        lblHeaderMessages.Text = lblHeaderMessages.Text + LocRM.GetString("FacturaNoExiste");
                        lblHeaderMessagesInvoiceData.Text = lblHeaderMessagesInvoiceData.Text + lblHeaderMessages.Text;
                    }
                }

                // Registered on every request, outside the first-request block, using hdnInvoiceId
                // as it is at render time. The enum value becomes its member name in the URL, e.g.
                // DocType=SaleInvoice.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenAddImages"))
                {
                    DocumentGeneralType documentType = Sale ? DocumentGeneralType.SaleInvoice : DocumentGeneralType.PurchaseInvoice;
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenAddImages", script.OpenPopUpWindow("OpenAddImages", "Pag_AttachFile.aspx?DocType=" + documentType + "&Id=" + hdnInvoiceId.Value, 800, 600), true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions become a message; anything else thrown during load
                // propagates.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills the invoice-type list with Code as the value, filtered by company and culture;
        /// Show_Invoice compares against that value and both Apply methods take its first character
        /// as the type. There is no catch here, so a validation error reaches Page_Load's handler
        /// and skips the rest of the first-request setup.
        /// </summary>
        private void loadInvoiceTypes()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CatInvoiceTypeBLL invoiceTypeBLL = new CatInvoiceTypeBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder { Culture = loginInfo.Culture, IdCompany = loginInfo.IdCompany };
            ddlInvoiceType.DataTextField = "Name";
            ddlInvoiceType.DataValueField = "Code";
            ddlInvoiceType.DataSource = invoiceTypeBLL.Select(finder);
            ddlInvoiceType.DataBind();
        }

        /// <summary>
        /// Refreshes the exchange rate and currency factor for the selected currency and the
        /// invoice date. If the calendar cannot provide a date, the current time is used. A failed
        /// currency lookup is reported but does not stop the exchange-rate refresh, which runs for
        /// the date whatever the currency. The factor is only replaced when a currency came back.
        /// </summary>
        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected value is a catalog id. The "-1" selection set by other handlers
                // parses to -1 and is sent to the BLL as is.
                int idCurrency = int.Parse(cmbCurrency.SelectedValue);
                LoginInfo loginInfo = BuildSessionLoginInfo();
                CatCurrencyBLL currencyBLL = new CatCurrencyBLL(loginInfo);
                CatCurrency currency = null;
                DateTime invoiceDate;
                try
                {
                    invoiceDate = dteInvoice.SelectedDate;
                }
                catch
                {
                    invoiceDate = DateTime.Now;
                }
                try
                {
                    // A currency lookup failure is caught here so that the exchange-rate refresh
                    // below still runs.
                    currency = currencyBLL.SelectCurrency(idCurrency, invoiceDate);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                TipoCambioBLL exchangeRateBLL = new TipoCambioBLL(loginInfo);
                txtCurrencyChange.Text = exchangeRateBLL.SelectExchangeRate(invoiceDate).TipoDeCambio.ToString();
                if (currency != null)
                    txtCurrencyFactor.Text = currency.Factor.ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidateCurrency_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup posts the chosen id as the event argument. Surrounding blanks are
                // trimmed, and an empty value makes the handler do nothing.
                string idCurrency = Request.Params[postEventArgumentID].Trim();
                if (idCurrency != string.Empty)
                {
                    ListItem item = cmbCurrency.Items.FindByValue(idCurrency);
                    if (item == null)
                    {
                        // If the id is not in the combo, for example because the popup just
                        // created it, the list is cleared and reloaded once and then searched
                        // again. Clearing first keeps Fill from adding the entries a second time.
                        // When the id is found, it is selected and the change handler refreshes
                        // rate and factor.
                        cmbCurrency.Items.Clear();
                        Fill_Currencies();
                        item = cmbCurrency.Items.FindByValue(idCurrency);
                    }
                    if (item != null)
                    {
                        cmbCurrency.SelectedValue = item.Value;
                        cmbCurrency_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Bank counterpart of the currency handler; there is no dependent value to refresh after
        /// selection.
        /// </summary>
        protected void btnValidateBank_Click(object sender, EventArgs e)
        {
            try
            {
                string idBank = Request.Params[postEventArgumentID].Trim();
                if (idBank != string.Empty)
                {
                    ListItem item = cmbBank.Items.FindByValue(idBank);
                    if (item == null)
                    {
                        cmbBank.Items.Clear();
                        Fill_Banks();
                        item = cmbBank.Items.FindByValue(idBank);
                    }
                    if (item != null)
                        cmbBank.SelectedValue = item.Value;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Incoterm counterpart of the currency handler, without a follow-up refresh.
        /// </summary>
        protected void btnValidateIncoterm_Click(object sender, EventArgs e)
        {
            try
            {
                string idIncoterm = Request.Params[postEventArgumentID].Trim();
                if (idIncoterm != string.Empty)
                {
                    ListItem item = cmbIncoterm.Items.FindByValue(idIncoterm);
                    if (item == null)
                    {
                        cmbIncoterm.Items.Clear();
                        Fill_Incoterms();
                        item = cmbIncoterm.Items.FindByValue(idIncoterm);
                    }
                    if (item != null)
                        cmbIncoterm.SelectedValue = item.Value;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Copies the text of the observation picked in the popup into the observations box; a
        /// failed or empty lookup leaves the box unchanged.
        /// </summary>
        protected void btnValidateObservations_Click(object sender, EventArgs e)
        {
            try
            {
                string idObservation = Request.Params[postEventArgumentID].Trim();
                if (idObservation != string.Empty)
                {
                    CatObservationBLL observationBLL = new CatObservationBLL(BuildSessionLoginInfo());
                    CatObservation observation = null;
                    try
                    {
                        observation = observationBLL.Select(int.Parse(idObservation));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (observation != null)
                        txtObservations.Text = observation.Description;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Payment-terms counterpart of the currency handler. It selects the item but does not call
        /// cmbPaymentTerms_SelectedIndexChanged.
        /// </summary>
        protected void btnValidatePayment_Click(object sender, EventArgs e)
        {
            try
            {
                string idPayment = Request.Params[postEventArgumentID].Trim();
                if (idPayment != string.Empty)
                {
                    ListItem item = cmbPaymentTerms.Items.FindByValue(idPayment);
                    if (item == null)
                    {
                        cmbPaymentTerms.Items.Clear();
                        Fill_PaymentTerms();
                        item = cmbPaymentTerms.Items.FindByValue(idPayment);
                    }
                    if (item != null)
                        cmbPaymentTerms.SelectedValue = item.Value;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Appends a localized message to the header label, inserting " / " only when the label
        /// already holds non-blank text. Starting empty, IncotermNotFound followed by
        /// CurrencyNotFound gives "&lt;incoterm text&gt; / &lt;currency text&gt;".
        /// </summary>
        private void AppendHeaderMessage(string resourceKey)
        {
            lblHeaderMessages.Text = lblHeaderMessages.Text + (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString(resourceKey);
        }

        /// <summary>
        /// Applies a contract. The id comes from the popup's event argument or, without one, from
        /// the text box. The contract's number replaces the text and its buyer goes to the
        /// autocomplete. Its incoterm, currency and payment terms are selected when present in the
        /// combos.
        /// </summary>
        protected void btnValidateContract_Click(object sender, EventArgs e)
        {
            try
            {
                string idContract;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                    idContract = Request.Params[postEventArgumentID].Trim();
                else
                    idContract = txtContract.Text;

                if (idContract != string.Empty)
                {
                    LoginInfo loginInfo = BuildSessionLoginInfo();
                    ContratoBLL contractBLL = new ContratoBLL(loginInfo);
                    Contrato contract = null;
                    try
                    {
                        // The id must be an integer, whichever source it came from.
                        contract = contractBLL.Select(int.Parse(idContract));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                    // A failed or empty contract lookup returns without touching any other field.
                    if (contract == null)
                        return;
                    txtContract.Text = contract.Numero;

                    UserFinder userFinder = new UserFinder();
                    UserBLL userBLL = new UserBLL(loginInfo);
                    if (string.IsNullOrEmpty(contract.Comprador))
                    {
                        AppendHeaderMessage("PurchaserNotFound");
                        txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        userFinder.Login = contract.Comprador;
                        IList<User> users = userBLL.SelectByLogin(userFinder);
                        if (users.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = users[0].Login;
                            txtAutoCompBuyer.Text = users[0].Name;
                        }
                    }

                    // Each catalog value from the contract is selected only if the combo has it.
                    // Otherwise the combo falls back to "-1" and a message is appended, so several
                    // misses read as one " / "-separated line.
                    if (cmbIncoterm.Items.FindByValue(contract.IdIncoterm.ToString()) != null)
                    {
                        cmbIncoterm.SelectedValue = contract.IdIncoterm.ToString();
                    }
                    else
                    {
                        AppendHeaderMessage("IncotermNotFound");
                        cmbIncoterm.SelectedValue = "-1";
                    }

                    if (cmbCurrency.Items.FindByValue(contract.IdMoneda.ToString()) != null)
                    {
                        cmbCurrency.SelectedValue = contract.IdMoneda.ToString();
                    }
                    else
                    {
                        AppendHeaderMessage("CurrencyNotFound");
                        cmbCurrency.SelectedValue = "-1";
                    }

                    if (cmbPaymentTerms.Items.FindByValue(contract.IdFormaPago.ToString()) != null)
                    {
                        cmbPaymentTerms.SelectedValue = contract.IdFormaPago.ToString();
                    }
                    else
                    {
                        AppendHeaderMessage("PaymentTermsNotFound");
                        cmbPaymentTerms.SelectedValue = "-1";
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Applies a purchase order to the header. An id posted back from the order popup is looked
        /// up directly; otherwise the typed order number is searched. A found order sets customer,
        /// incoterm, payment terms, currency, destination, buyer and order id; a miss shows
        /// OrderNotFound.
        /// </summary>
        protected void btnValidateOrder_Click(object sender, EventArgs e)
        {
            try
            {
                lblHeaderMessagesInvoiceData.Text = string.Empty;
                lblHeaderMessages.Text = string.Empty;
                string idOrder = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                    idOrder = Request.Params[postEventArgumentID].Trim();

                LoginInfo loginInfo = BuildSessionLoginInfo();
                OrdenCompra order = null;

                if (idOrder != string.Empty)
                {
                    OrdenCompraBLL orderBLL = new OrdenCompraBLL(loginInfo);
                    try
                    {
                        order = orderBLL.Select(int.Parse(idOrder));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else if (!txtOrder.Text.Equals(string.Empty))
                {
                    FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(loginInfo);
                    try
                    {
                        // With a supplier already chosen, the number is searched for that supplier
                        // only; without one, it is searched across all suppliers.
                        order = !hdnSupplierId.Value.Equals(string.Empty)
                            ? invoiceBLL.SelectOrder(int.Parse(hdnSupplierId.Value), txtOrder.Text)
                            : invoiceBLL.SelectOrder(txtOrder.Text);

                        // An order found without a known supplier also fills the supplier from the
                        // order's locations.
                        if (hdnSupplierId.Value.Equals(string.Empty) && order != null)
                        {
                            UbicacionFinder locationFinder = new UbicacionFinder();
                            UbicacionBLL locationBLL = new UbicacionBLL(loginInfo);
                            locationFinder.IdEntidadUbicacion = order.IdProveedor;
                            IList<Ubicacion> locations = locationBLL.Select(locationFinder);
                            if (locations.Count == 1)
                            {
                                // With exactly one location, the ",1" suffix makes
                                // btnValidateSupplierLocation_Click1 split two values, which skips
                                // its reset of order, incoterm, payment terms, currency, buyer and
                                // destination. For example, "57,1" resolves location 57 and keeps
                                // the order just entered, while "57" would clear it.
                                hdnSupplierLocationId.Value = locations[0].IdUbicacion.ToString() + ",1";
                                btnValidateSupplierLocation_Click1(sender, e);
                            }
                            else
                            {
                                // With several or no locations, a locations popup filtered by the
                                // order's supplier opens when the page renders. The filter travels
                                // appended to the client-id argument, and the second startup
                                // script calls the generated function at once.
                                Script script = new Script();
                                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocationByOrder"))
                                {
                                    ClientScript.RegisterStartupScript(GetType(), "OpenWindowSearchDestinationLocationByOrder", script.OpenPopUpWindow("OpenWindowSearchDestinationLocationByOrder", "Pop_SearchLocations.aspx", btnValidateSupplierLocation.ClientID + "&IdEntidadUbicacion=" + order.IdProveedor, txtDestinationLocation.ClientID, 700, 550), true);
                                    ClientScript.RegisterStartupScript(GetType(), "ExecuteFunction", "OpenWindowSearchDestinationLocationByOrder();", true);
                                }
                            }
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }

                if (order != null)
                {
                    // The order's company location becomes the customer, resolved through the
                    // customer handler with this as sender so that it reads the hidden field
                    // rather than the order id in the event argument.
                    hdnCustomerLocationId.Value = order.IdUbicacionCompania.ToString();
                    btnValidateCustomerLocation_Click1(this, new EventArgs());

                    if (cmbIncoterm.Items.FindByValue(order.IdIncoterm.ToString()) != null)
                        cmbIncoterm.SelectedValue = order.IdIncoterm.ToString();
                    else
                        cmbIncoterm.SelectedValue = "-1";

                    if (cmbPaymentTerms.Items.FindByValue(order.IdFormaPago.ToString()) != null)
                    {
                        cmbPaymentTerms.SelectedValue = order.IdFormaPago.ToString();
                        cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
                    }
                    else
                    {
                        cmbPaymentTerms.SelectedValue = "-1";
                    }

                    if (cmbCurrency.Items.FindByValue(order.IdMoneda.ToString()) != null)
                        cmbCurrency.SelectedValue = order.IdMoneda.ToString();
                    else
                        cmbCurrency.SelectedValue = "-1";

                    // The destination is validated after the order number is written. The currency
                    // handler runs last so that rate and factor match the currency just selected.
                    hdnDestinationLocationId.Value = order.IdUbicacion.ToString();
                    txtOrder.Text = order.NumeroOrden;
                    btnValidateDestination_Click1(this, new EventArgs());
                    cmbCurrency_SelectedIndexChanged(this, new EventArgs());

                    UserFinder userFinder = new UserFinder();
                    UserBLL userBLL = new UserBLL(loginInfo);
                    // An order without a login reports PurchaserNotFound in both the header and
                    // the exception label, and clears the buyer.
                    if (string.IsNullOrEmpty(order.Login))
                    {
                        lblHeaderMessages.Text = LocRM.GetString("PurchaserNotFound");
                        lblExceptions.Text = lblHeaderMessages.Text;
                        txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        userFinder.Login = order.Login;
                        IList<User> users = userBLL.SelectByLogin(userFinder);
                        if (users.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = users[0].Login;
                            txtAutoCompBuyer.Text = users[0].Name;
                        }
                    }

                    // The order id is kept in a hidden field and, as an integer, in session under
                    // tmpOpenOrders.
                    hdnOrderId.Value = order.IdOrden.ToString();
                    Session["tmpOpenOrders"] = int.Parse(hdnOrderId.Value);
                }
                else
                {
                    lblHeaderMessages.Text = LocRM.GetString("OrderNotFound");
                    lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the supplier location. The input is the event argument when it is non-empty,
        /// otherwise the hidden field, split on commas: the first part is the location id, and a
        /// second part of any value suppresses the final reset. With an id the location is read
        /// directly; with only a typed number, SelectSupplierSameInvoice searches using
        /// hdnSameSupplier and the current customer. This handler does not check sender, so a
        /// direct call during a request that carries an event argument reads that argument.
        /// </summary>
        protected void btnValidateSupplierLocation_Click1(object sender, EventArgs e)
        {
            try
            {
                bool isSCM = false;
                if (SCM)
                    isSCM = true;

                string[] values;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                    values = Request.Params[postEventArgumentID].Trim().Split(',');
                else
                    values = hdnSupplierLocationId.Value.Split(',');
                string idLocation = values[0];

                // The old supplier id is removed from session before the lookup and added back
                // only after a successful match.
                if (Session["tmpIdSupplier"] != null)
                    Session.Remove("tmpIdSupplier");

                LoginInfo loginInfo = BuildSessionLoginInfo();

                if (idLocation != string.Empty || txtSupplierLocation.Text.Trim() != string.Empty)
                {
                    IList<Ubicacion> locations = new List<Ubicacion>();
                    if (idLocation != string.Empty)
                    {
                        UbicacionBLL locationBLL = new UbicacionBLL(loginInfo);
                        UbicacionFinder locationFinder = new UbicacionFinder();
                        locationFinder.IdUbicacion = Convert.ToInt32(idLocation);
                        try
                        {
                            locations = locationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                    else
                    {
                        FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(loginInfo);
                        try
                        {
                            // Both hidden fields must hold integers here. int.Parse throws
                            // FormatException on an empty value, and that exception does not
                            // become a message.
                            locations = invoiceBLL.SelectSupplierSameInvoice(int.Parse(hdnSameSupplier.Value), int.Parse(hdnCustomerId.Value), txtSupplierLocation.Text.Trim(), isSCM);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }

                    // Exactly one match is displayed. Several matches or none restore the last
                    // accepted number into the text box and return early, which also skips the
                    // reset at the end.
                    if (locations != null && locations.Count > 0)
                    {
                        if (locations.Count == 1)
                        {
                            Show_Supplier(locations[0]);
                        }
                        else
                        {
                            lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            // hdnSupplierLocationNumber holds the last number Show_Supplier
                            // accepted, so the box goes back to that number instead of keeping the
                            // unresolved entry.
                            txtSupplierLocation.Text = hdnSupplierLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        lblMessages.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + txtSupplierLocation.Text;
                        txtSupplierLocation.Text = hdnSupplierLocationNumber.Value;
                        return;
                    }

                    // The resolved supplier entity and location are put in session as integers.
                    if (!hdnSupplierId.Value.Trim().Equals(string.Empty))
                        Session.Add("tmpIdSupplier", int.Parse(hdnSupplierId.Value));
                    if (!hdnSupplierLocationId.Value.Trim().Equals(string.Empty))
                        Session.Add("tmpIdLocationSupplier", int.Parse(hdnSupplierLocationId.Value));
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + txtSupplierLocation.Text;
                    txtSupplierLocation.Text = hdnSupplierLocationNumber.Value;
                }

                // Reached after a successful lookup, or after the not-found message of the outer
                // else. A bare id, as sent by Show_Invoice, clears txtOrder, the incoterm, payment
                // and currency combos, the buyer and the destination; the ",1" form from
                // btnValidateOrder_Click keeps them.
                if (values.Length == 1)
                {
                    txtOrder.Text = "";
                    cmbIncoterm.SelectedValue = "-1";
                    cmbPaymentTerms.SelectedValue = "-1";
                    cmbCurrency.SelectedValue = "-1";
                    txtAutoCompBuyer.Clear();
                    Show_Destination(null);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the customer location from the event argument, or from hdnCustomerLocationId
        /// when there is no argument or when this page itself is the sender. With no id, the typed
        /// number is searched through SelectCustomer together with the current supplier. On
        /// success, supplier entry is enabled and the customer entity and location ids go to
        /// session.
        /// </summary>
        protected void btnValidateCustomerLocation_Click1(object sender, EventArgs e)
        {
            try
            {
                bool isSCM = false;
                if (SCM)
                    isSCM = true;

                string idLocation;
                // btnValidateOrder_Click, for example, runs on a postback whose event argument is
                // an order id. Passing this as sender keeps that id from being read as a location
                // id.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idLocation = Request.Params[postEventArgumentID].Trim();
                else
                    idLocation = hdnCustomerLocationId.Value;

                if (Session["tmpIdCustomer"] != null)
                    Session.Remove("tmpIdCustomer");

                if (idLocation != string.Empty || txtCustomerLocation.Text.Trim() != string.Empty)
                {
                    LoginInfo loginInfo = BuildSessionLoginInfo();
                    UbicacionBLL locationBLL = new UbicacionBLL(loginInfo);
                    IList<Ubicacion> locations = new List<Ubicacion>();
                    if (idLocation != string.Empty)
                    {
                        UbicacionFinder locationFinder = new UbicacionFinder();
                        locationFinder.IdUbicacion = Convert.ToInt32(idLocation);
                        try
                        {
                            locations = locationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                    else
                    {
                        FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(loginInfo);
                        // When no supplier is resolved yet, -1 is passed in its place.
                        int idSupplier = !hdnSupplierId.Value.Equals(string.Empty) ? int.Parse(hdnSupplierId.Value) : -1;
                        try
                        {
                            locations = invoiceBLL.SelectCustomer(idSupplier, txtCustomerLocation.Text, isSCM);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }

                    if (locations != null && locations.Count > 0)
                    {
                        if (locations.Count == 1)
                        {
                            Show_Customer(locations[0]);
                        }
                        else
                        {
                            lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + txtCustomerLocation.Text;
                        txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                        return;
                    }
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + txtCustomerLocation.Text;
                    txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                }

                // These steps also run after the not-found message above, using whatever customer
                // values the hidden fields still hold.
                if (!hdnCustomerLocationId.Value.Equals(string.Empty) && !hdnCustomerId.Value.Equals(string.Empty))
                {
                    txtSupplierLocation.Enabled = true;
                    btnValidateSupplierLocation.Enabled = true;
                }
                if (!hdnCustomerId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdCustomer", int.Parse(hdnCustomerId.Value));
                if (!hdnCustomerLocationId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdLocationCustomer", int.Parse(hdnCustomerLocationId.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the carrier either by id (the event argument, or the hidden field when the
        /// request has none) or by typed entity number within the company. Unlike the location
        /// handlers, this one takes any non-null event argument, even an empty one, and most
        /// not-found messages are appended to lblMessages instead of replacing it. Failed lookups
        /// restore the last accepted number.
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            try
            {
                string idCarrier;
                if (Request.Params[postEventArgumentID] != null)
                    idCarrier = Request.Params[postEventArgumentID].Trim();
                else
                    idCarrier = hdnCarrierLocationId.Value;

                if (idCarrier != string.Empty || txtCarrierLocation.Text.Trim() != string.Empty)
                {
                    TransportistaBLL carrierBLL = new TransportistaBLL(BuildSessionLoginInfo());
                    if (idCarrier != string.Empty)
                    {
                        Transportista carrier = null;
                        try
                        {
                            carrier = carrierBLL.Select(Convert.ToInt32(idCarrier));
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                        if (carrier != null)
                        {
                            Show_Carrier(carrier);
                        }
                        else
                        {
                            lblMessages.Text = lblMessages.Text + LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrierLocation.Text;
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        // The lookup by number is scoped to the session company, and more than one
                        // hit is reported as ambiguous.
                        EntidadFinder entityFinder = new EntidadFinder();
                        entityFinder.NumeroEntidad = txtCarrierLocation.Text.Trim();
                        entityFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        IList<Transportista> carriers = new List<Transportista>();
                        try
                        {
                            carriers = carrierBLL.Select(entityFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                        if (carriers != null && carriers.Count > 0)
                        {
                            if (carriers.Count == 1)
                            {
                                Show_Carrier(carriers[0]);
                            }
                            else
                            {
                                lblMessages.Text = Resources.Errors.SeveralTransportSuppliersWithTheSameNumberFound;
                                txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                                return;
                            }
                        }
                        else
                        {
                            lblMessages.Text = lblMessages.Text + LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrierLocation.Text;
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                }
                else
                {
                    lblMessages.Text = lblMessages.Text + LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrierLocation.Text;
                    txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the destination location by id or, when only a number is typed, by number
        /// within the session company, with the same sender rule as the customer handler. A single
        /// hit is shown and clears lblMessages; several hits or none restore the last accepted
        /// number.
        /// </summary>
        protected void btnValidateDestination_Click1(object sender, EventArgs e)
        {
            try
            {
                string idLocation;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idLocation = Request.Params[postEventArgumentID].Trim();
                else
                    idLocation = hdnDestinationLocationId.Value;

                if (idLocation != string.Empty || txtDestinationLocation.Text.Trim() != string.Empty)
                {
                    UbicacionBLL locationBLL = new UbicacionBLL(BuildSessionLoginInfo());
                    UbicacionFinder locationFinder = new UbicacionFinder();
                    if (idLocation != string.Empty)
                    {
                        locationFinder.IdUbicacion = Convert.ToInt32(idLocation);
                    }
                    else
                    {
                        locationFinder.NumeroUbicacion = txtDestinationLocation.Text.Trim();
                        locationFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    }

                    IList<Ubicacion> locations = new List<Ubicacion>();
                    try
                    {
                        locations = locationBLL.Select(locationFinder);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (locations != null && locations.Count > 0)
                    {
                        if (locations.Count == 1)
                        {
                            Show_Destination(locations[0]);
                        }
                        else
                        {
                            lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtDestinationLocation.Text;
                        txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                        return;
                    }
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    lblMessages.Text = lblMessages.Text + LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtDestinationLocation.Text;
                    txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds popup links to each part row and enables its unit-price box only for users with
        /// role 1089. A table cell is not a naming container, so FindControl on a cell searches the
        /// whole row; the cell indexes here do not have to match the columns that hold the
        /// controls.
        /// </summary>
        protected void grdPurchaseInvoiceItems1_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Only data rows carry an OrdenDetalle; header, footer and pager rows are skipped.
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        OrdenDetalle orderDetail = e.Item.DataItem as OrdenDetalle;
                        LinkButton lnkOrder = (LinkButton)e.Item.Cells[2].FindControl("lnkOrden");
                        // Each link opens its page in a new window through an onClick attribute.
                        // The order id comes from the bound item and the part number from the
                        // link's own text.
                        string orderUrl = "../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + orderDetail.IdOrden;
                        lnkOrder.Attributes.Add("onClick", "javascript:var w =window.open('" + orderUrl + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");
                        LinkButton lnkPart = (LinkButton)e.Item.Cells[3].FindControl("lnkParte");
                        string partUrl = "../../Formas/Partes.aspx?NumeroParte=" + lnkPart.Text;
                        lnkPart.Attributes.Add("onClick", "javascript:var w =window.open('" + partUrl + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");
                        TextBox txtUnitPrice = (TextBox)e.Item.Cells[10].FindControl("txtPrecioUnitario");
                        txtUnitPrice.Enabled = securityBLL.IsInRole("1089");
                        break;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stores the typed invoice date in session as a DateTime parsed with the current culture,
        /// then refreshes the exchange-rate box with the rate SelectExchangeRate returns for
        /// DateTime.Now.
        /// </summary>
        protected void dteInvoice_DateChanged(object sender, EventArgs e)
        {
            try
            {
                Session["tmpInvoiceDate"] = DateTime.Parse(txtInvoiceDate.Text);
                TipoCambioBLL exchangeRateBLL = new TipoCambioBLL(BuildSessionLoginInfo());
                txtCurrencyChange.Text = exchangeRateBLL.SelectExchangeRate(DateTime.Now).TipoDeCambio.ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clears the supplier panel, its hidden ids and the session supplier id through
        /// Show_Supplier(null).
        /// </summary>
        protected void btnDeletesupplier_Click(object sender, EventArgs e)
        {
            try
            {
                Show_Supplier(null);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows the selected payment condition as its RequiredQuantity followed by its
        /// PeriodDescription; a quantity of 30 gives "30 " plus the period text. If nothing
        /// matches, the label is left unchanged.
        /// </summary>
        protected void cmbPaymentTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CatPaymentConditionBLL paymentBLL = new CatPaymentConditionBLL(BuildSessionLoginInfo());
                CatalogFinder finder = new CatalogFinder();
                finder.Culture = Session["culture"].ToString();
                finder.IdCatalog = int.Parse(cmbPaymentTerms.SelectedValue);
                // Filtering by IdCatalog targets the selected condition, and the first entry
                // returned is used.
                IList<CatPaymentCondition> conditions = paymentBLL.Select(finder);
                if (conditions.Count > 0)
                    lblPaymentTermsDescription.Text = conditions[0].RequiredQuantity + " " + conditions[0].PeriodDescription;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Saves the copy. Each check stops with a message: the new number must not already exist
        /// in the company, and no row may invoice more than its pending quantity. Then the page
        /// validators and Correct_Fields run, and only after that the sale or purchase save.
        /// </summary>
        protected void btnAply_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtInvoiceNumber.Text))
                {
                    // The duplicate check goes straight to FacturaDAL by number and company; an
                    // empty number skips it.
                    FacturaDAL invoiceDAL = new FacturaDAL();
                    FacturaFinder invoiceFinder = new FacturaFinder();
                    invoiceFinder.Folio = txtInvoiceNumber.Text;
                    invoiceFinder.IdCompania = SupplyTrackPage.getLoginInfo().IdCompany;
                    Factura existingInvoice = invoiceDAL.SelectFacturaByNumberCompanyId(invoiceFinder);
                    if (existingInvoice != null && existingInvoice.IdFactura > 0)
                    {
                        lblExceptions.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                        return;
                    }
                }

                // Column 8 holds the pending quantity as rendered text, and the quantity box is
                // found in the row; both are converted with the current culture. For example,
                // pending "10.000" with a typed 12 stops the save, while an empty box is skipped.
                foreach (DataGridItem item in grdPurchaseInvoiceItems1.Items)
                {
                    TextBox txtQuantity = (TextBox)item.Cells[10].FindControl("txtCantidadPorFacturarUMC");
                    if (txtQuantity.Text != string.Empty && Convert.ToDecimal(txtQuantity.Text) > Convert.ToDecimal(item.Cells[8].Text))
                    {
                        lblExceptions.Text = Resources.Errors.QuantityToInvoiceExceedsPendingQuantity;
                        return;
                    }
                }

                // The source id is removed from session before validation, so it is gone even when
                // the save stops below.
                Session.Remove("tmpIdPurchaseInvoice");
                // Short-circuit: Correct_Fields runs, and writes its messages, only when the page
                // validators passed.
                if (!IsValid || !Correct_Fields())
                    return;

                if (Request.QueryString["Sale"] != null && Request.QueryString["Sale"] == "true")
                    ApplySaleInvoice();
                else
                    ApplyPurchaseInvoice();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The buyer is saved only when the autocomplete shows text and has a real value; empty
        /// text, an empty value or "0" all give an empty login.
        /// </summary>
        private string SelectedBuyerLogin()
        {
            return !string.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID)
                ? txtAutoCompBuyer.valueID
                : string.Empty;
        }

        /// <summary>
        /// Collects the checked service rows. Column 0 carries the detail id as text. Observation,
        /// quantity and unit price come from the row's boxes and are parsed with decimal.Parse
        /// under the current culture, so a non-numeric entry throws FormatException rather than
        /// producing a message.
        /// </summary>
        private List<FacturaDetalleServicio> ReadSelectedServiceDetails()
        {
            List<FacturaDetalleServicio> serviceDetails = new List<FacturaDetalleServicio>();
            for (int index = 0; index < grdPurchaseInvoiceServiceItems1.Items.Count; index++)
            {
                DataGridItem row = grdPurchaseInvoiceServiceItems1.Items[index];
                CheckBox chkSelected = (CheckBox)row.Cells[8].FindControl("chkSeleccionado");
                if (chkSelected.Checked)
                {
                    FacturaDetalleServicio serviceDetail = new FacturaDetalleServicio();
                    serviceDetail.IdDetalleFacturaServicio = int.Parse(row.Cells[0].Text);
                    TextBox txtObservation = (TextBox)row.Cells[5].FindControl("txtObservaciones");
                    serviceDetail.Observaciones = txtObservation.Text.Trim();
                    TextBox txtQuantity = (TextBox)row.Cells[6].FindControl("txtCantidad");
                    serviceDetail.Cantidad = decimal.Parse(txtQuantity.Text.Trim());
                    TextBox txtUnitPrice = (TextBox)row.Cells[7].FindControl("txtPrecioUnitario");
                    serviceDetail.PrecioUnitario = decimal.Parse(txtUnitPrice.Text.Trim());
                    serviceDetails.Add(serviceDetail);
                }
            }
            return serviceDetails;
        }

        /// <summary>
        /// Builds the purchase invoice from the form. Header values come from the combos, the text
        /// boxes and the hidden fields resolved by the handlers, so Correct_Fields must have passed
        /// first; totals are parsed back from the labels. Checked part rows produce invoice details
        /// plus matching links to their order lines, and InsertSameInvoice saves everything before
        /// the redirect.
        /// </summary>
        private void ApplyPurchaseInvoice()
        {
            FacturaCompra invoice = new FacturaCompra();
            invoice.IdCompania = int.Parse(Session["IdCompania"].ToString());
            // SCM invoices are always type 'S'; otherwise the first character of the selected type
            // code is used.
            if (SCM)
                invoice.Tipo = 'S';
            else
                invoice.Tipo = ddlInvoiceType.SelectedValue[0];
            invoice.NumeroFactura = txtInvoiceNumber.Text.Trim();
            invoice.NoControl = txtControlNumber.Text;
            invoice.FechaFactura = dteInvoice.SelectedDate;
            invoice.IdMoneda = int.Parse(cmbCurrency.SelectedValue);
            invoice.FactorMoneda = decimal.Parse(txtCurrencyFactor.Text);
            // Empty or single-space values for exchange rate, bank and carrier leave those
            // properties unset.
            if (!txtCurrencyChange.Text.Equals(string.Empty) && !txtCurrencyChange.Text.Equals(" "))
                invoice.TipoCambio = decimal.Parse(txtCurrencyChange.Text);
            invoice.IdFormaPago = int.Parse(cmbPaymentTerms.SelectedValue);
            if (!cmbBank.SelectedValue.Equals(string.Empty) && !cmbBank.SelectedValue.Equals(" "))
                invoice.IdBanco = int.Parse(cmbBank.SelectedValue);
            invoice.Contrato = txtContract.Text;
            invoice.Login = SelectedBuyerLogin();
            invoice.IdIncoterm = int.Parse(cmbIncoterm.SelectedValue);
            invoice.Observaciones = txtObservations.Text;
            invoice.Activo = chkActive.Checked;
            // ModoCreacion 'F', and the session login as Elaboro, are set on every invoice saved
            // here.
            invoice.ModoCreacion = 'F';
            invoice.Elaboro = Session["Login"].ToString();
            invoice.IdCliente = int.Parse(hdnCustomerId.Value);
            invoice.IdUbicacionCliente = int.Parse(hdnCustomerLocationId.Value);
            invoice.IdProveedor = int.Parse(hdnSupplierId.Value);
            invoice.IdUbicacionProveedor = int.Parse(hdnSupplierLocationId.Value);
            if (!hdnCarrierLocationId.Value.Equals(string.Empty) && !hdnCarrierLocationId.Value.Equals(" "))
                invoice.IdTransportista = int.Parse(hdnCarrierLocationId.Value);
            invoice.IdEntidadDestino = int.Parse(hdnDestinationId.Value);
            invoice.IdUbicacion = int.Parse(hdnDestinationLocationId.Value);
            invoice.ValorDolar = decimal.Parse(lblInfoSubtotalUSD.Text);
            invoice.Subtotal = decimal.Parse(lblInfoSubTotal.Text);
            invoice.Impuestos = decimal.Parse(lblInfoTaxes.Text);
            invoice.LstRetentions = lstRelRetention;
            invoice.Anticipos = decimal.Parse(txtAdvances.Text);
            invoice.Total = decimal.Parse(lblInfoTotalValue.Text);
            invoice.DetallesServicios = ReadSelectedServiceDetails();

            List<FacturaDetalleOrdenDetalle> orderDetailLinks = new List<FacturaDetalleOrdenDetalle>();
            List<FacturaDetalleCompra> details = new List<FacturaDetalleCompra>();
            // idDetail numbers only the checked rows, starting at 1, and each detail shares its
            // number with its link: the detail takes idDetail, then the link takes the same value
            // and increments it. With rows 1 and 3 checked, row 1 becomes detail 1 and row 3
            // becomes detail 2.
            int idDetail = 1;
            for (int index = 0; index < grdPurchaseInvoiceItems1.Items.Count; index++)
            {
                DataGridItem row = grdPurchaseInvoiceItems1.Items[index];
                CheckBox chkSelected = (CheckBox)row.Cells[11].FindControl("chkSeleccionado");
                if (chkSelected.Checked)
                {
                    FacturaDetalleCompra detail = new FacturaDetalleCompra();
                    TextBox txtUnitPrice = (TextBox)row.Cells[12].FindControl("txtPrecioUnitario");
                    detail.PrecioUnitario = decimal.Parse(txtUnitPrice.Text.Trim());
                    detail.IdDetalleFactura = idDetail;
                    details.Add(detail);

                    FacturaDetalleOrdenDetalle link = new FacturaDetalleOrdenDetalle();
                    // Cell 0 carries the order-line id as text, and the quantity to invoice comes
                    // from the row's quantity box.
                    link.IdPartesXOrdenCompra = int.Parse(row.Cells[0].Text);
                    TextBox txtQuantity = (TextBox)row.Cells[10].FindControl("txtCantidadPorFacturarUMC");
                    link.Cantidad = decimal.Parse(txtQuantity.Text);
                    link.IdDetalleFactura = idDetail++;
                    orderDetailLinks.Add(link);
                }
            }
            invoice.Detalles = details;

            try
            {
                FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                // The template, the Spanish and English report files and the PDF output path are
                // all resolved to server paths; the PDF name is FC plus the invoice number.
                string templatePath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                string[] reportPaths = new string[2];
                reportPaths[0] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt");
                reportPaths[1] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt");
                string[] outputPaths = new string[] { Server.MapPath("../../Reportes/Temp/FC" + invoice.NumeroFactura + ".pdf") };
                // The last argument depends on invoice.ExtraCharges, which this method does not
                // set.
                int idInvoice = invoiceBLL.InsertSameInvoice(invoice, orderDetailLinks, templatePath, outputPaths, reportPaths, invoice.ExtraCharges ? "EC" : "I");
                hdnInvoiceId.Value = idInvoice.ToString();
                // The new id is stored in hdnInvoiceId and in session for the next request. A
                // success message under tmpOrderException and tmpCreateOrderSuccess set to false
                // are stored alongside it.
                if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                    Session["tmpIdPurchaseInvoice"] = int.Parse(hdnInvoiceId.Value);
                Session["tmpCreateOrderSuccess"] = false;
                Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");
                // The redirect aborts the request, and the catch below does not intercept that
                // abort. In SCM mode the redirect returns with ?SCM=1.
                Response.Redirect("Pag_AddPurchaseInvoice.aspx" + (SCM ? "?SCM=1" : string.Empty));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sale counterpart of ApplyPurchaseInvoice, with four differences: the company location
        /// comes from the supplier panel; supplier and customer both take the customer panel's
        /// entity and location; the invoice number is not trimmed; and InsertSameInvoice gets no
        /// extra-charges code. A successful save stores the new id under tmpIdSalesInvoice and
        /// redirects to the sale invoice page.
        /// </summary>
        private void ApplySaleInvoice()
        {
            FacturaVenta invoice = new FacturaVenta();
            invoice.IdCompania = int.Parse(Session["IdCompania"].ToString());
            // In sale mode the supplier panel shows the company's own location, so it supplies
            // IdUbicacionCompania.
            invoice.IdUbicacionCompania = int.Parse(hdnSupplierLocationId.Value);
            if (SCM)
                invoice.Tipo = 'S';
            else
                invoice.Tipo = ddlInvoiceType.SelectedValue[0];
            invoice.NumeroFactura = txtInvoiceNumber.Text;
            invoice.NoControl = txtControlNumber.Text;
            invoice.FechaFactura = dteInvoice.SelectedDate;
            invoice.IdMoneda = int.Parse(cmbCurrency.SelectedValue);
            invoice.FactorMoneda = decimal.Parse(txtCurrencyFactor.Text);
            if (!txtCurrencyChange.Text.Equals(string.Empty) && !txtCurrencyChange.Text.Equals(" "))
                invoice.TipoCambio = decimal.Parse(txtCurrencyChange.Text);
            invoice.IdFormaPago = int.Parse(cmbPaymentTerms.SelectedValue);
            if (!cmbBank.SelectedValue.Equals(string.Empty) && !cmbBank.SelectedValue.Equals(" "))
                invoice.IdBanco = int.Parse(cmbBank.SelectedValue);
            invoice.Contrato = txtContract.Text;
            invoice.Login = SelectedBuyerLogin();
            invoice.IdIncoterm = int.Parse(cmbIncoterm.SelectedValue);
            invoice.Observaciones = txtObservations.Text;
            invoice.Activo = chkActive.Checked;
            invoice.ModoCreacion = 'F';
            invoice.Elaboro = Session["Login"].ToString();
            // Chained assignments give supplier and customer the same entity and the same
            // location.
            invoice.IdProveedor = invoice.IdCliente = int.Parse(hdnCustomerId.Value);
            invoice.IdUbicacionProveedor = invoice.IdUbicacionCliente = int.Parse(hdnCustomerLocationId.Value);
            if (!hdnCarrierLocationId.Value.Equals(string.Empty) && !hdnCarrierLocationId.Value.Equals(" "))
                invoice.IdTransportista = int.Parse(hdnCarrierLocationId.Value);
            invoice.IdEntidadDestino = int.Parse(hdnDestinationId.Value);
            invoice.IdUbicacion = int.Parse(hdnDestinationLocationId.Value);
            invoice.ValorDolar = decimal.Parse(lblInfoSubtotalUSD.Text);
            invoice.Subtotal = decimal.Parse(lblInfoSubTotal.Text);
            invoice.Impuestos = decimal.Parse(lblInfoTaxes.Text);
            invoice.LstRetentions = lstRelRetention;
            invoice.Anticipos = decimal.Parse(txtAdvances.Text);
            invoice.Total = decimal.Parse(lblInfoTotalValue.Text);
            invoice.DetallesServicios = ReadSelectedServiceDetails();

            List<FacturaDetalleOrdenDetalle> orderDetailLinks = new List<FacturaDetalleOrdenDetalle>();
            List<FacturaDetalleVenta> details = new List<FacturaDetalleVenta>();
            int idDetail = 1;
            for (int index = 0; index < grdPurchaseInvoiceItems1.Items.Count; index++)
            {
                DataGridItem row = grdPurchaseInvoiceItems1.Items[index];
                CheckBox chkSelected = (CheckBox)row.Cells[11].FindControl("chkSeleccionado");
                if (chkSelected.Checked)
                {
                    FacturaDetalleVenta detail = new FacturaDetalleVenta();
                    TextBox txtUnitPrice = (TextBox)row.Cells[12].FindControl("txtPrecioUnitario");
                    detail.PrecioUnitario = decimal.Parse(txtUnitPrice.Text.Trim());
                    detail.IdDetalleFactura = idDetail;
                    details.Add(detail);

                    FacturaDetalleOrdenDetalle link = new FacturaDetalleOrdenDetalle();
                    link.IdPartesXOrdenCompra = int.Parse(row.Cells[0].Text);
                    TextBox txtQuantity = (TextBox)row.Cells[10].FindControl("txtCantidadPorFacturarUMC");
                    link.Cantidad = decimal.Parse(txtQuantity.Text);
                    link.IdDetalleFactura = idDetail++;
                    orderDetailLinks.Add(link);
                }
            }
            invoice.Detalles = details;

            try
            {
                FacturaVentaBLL invoiceBLL = new FacturaVentaBLL(SupplyTrackPage.getLoginInfo());
                string templatePath = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                string[] reportPaths = new string[2];
                reportPaths[0] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt");
                reportPaths[1] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt");
                string[] outputPaths = new string[] { Server.MapPath("../../Reportes/Temp/FC" + invoice.NumeroFactura + ".pdf") };
                int idInvoice = invoiceBLL.InsertSameInvoice(invoice, orderDetailLinks, templatePath, outputPaths, reportPaths);
                hdnInvoiceId.Value = idInvoice.ToString();
                if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                    Session["tmpIdSalesInvoice"] = int.Parse(hdnInvoiceId.Value);
                Session["tmpCreateOrderSuccess"] = false;
                Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");
                Response.Redirect("Pag_AddSaleInvoice.aspx");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only reapplies the session culture and rebuilds the resource manager; no row data is
        /// read or saved here.
        /// </summary>
        protected void grdPurchaseInvoiceItems_UpdateCommand(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Adds the retention chosen in the dialog. It stops when any validator failed, including
        /// the repeated-retention check; otherwise it appends to the ViewState list, rebinds,
        /// recalculates the N3 total label, resets the dialog inputs and refreshes udpGeneral.
        /// </summary>
        protected void btnAddRetention_Click(object sender, EventArgs e)
        {
            if (!IsValid)
                return;

            RelRetentionInvoice retention = new RelRetentionInvoice();
            retention.IdRetention = int.Parse(ddlRetention.SelectedValue);
            retention.RetentionName = ddlRetention.Items.FindByValue(ddlRetention.SelectedValue).Text;
            retention.Amount = decimal.Parse(txtAmountRetention.Text);
            // The getter returns the instance stored in ViewState, so this Add is persisted
            // without reassigning the property.
            lstRelRetention.Add(retention);
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
            lblRetentions.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
            ddlRetention.SelectedIndex = -1;
            // The amount box returns to zero in N3 format, e.g. "0.000".
            txtAmountRetention.Text = Convert.ToDecimal(0).ToString("N3");
            udpGeneral.Update();
        }

        /// <summary>
        /// One handler serves the dialog's validator and the validators inside grdRetentions rows.
        /// The dialog validator passes row index -1, and a grid validator passes the index of the
        /// GridViewRow that contains it. The submitted value is the retention id, and the input is
        /// valid when isRetentionRepeated returns false for the list, id and index.
        /// </summary>
        protected void cuvRepeatedRetention_ServerValidate(object source, ServerValidateEventArgs args)
        {
            CustomValidator validator = source as CustomValidator;
            int rowIndex = validator == cuvRepeatedRetention ? -1 : (validator.NamingContainer as GridViewRow).RowIndex;
            int idRetention = int.Parse(args.Value);
            args.IsValid = !RelRetentionInvoiceBLL.isRetentionRepeated(lstRelRetention, idRetention, rowIndex);
        }

        /// <summary>
        /// Only rows in edit state get their dropdown filled and set to the row's retention.
        /// RowState is a flag set, so an alternating row in edit mode is Alternate | Edit; the
        /// bitwise test catches it where an equality test would not.
        /// </summary>
        protected void grdRetentions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow
                && (e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
            {
                DropDownList ddlGrdRetention = e.Row.FindControl("ddlGrdRetention") as DropDownList;
                Fill_Retentions(ddlGrdRetention);
                ddlGrdRetention.SelectedValue = (e.Row.DataItem as RelRetentionInvoice).IdRetention.ToString();
            }
        }

        /// <summary>
        /// GridView does not keep its data source between postbacks, so entering edit mode sets
        /// EditIndex and binds again from the ViewState list. RowDataBound then fills that row's
        /// dropdown.
        /// </summary>
        protected void grdRetentions_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                grdRetentions.EditIndex = e.NewEditIndex;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Leaving edit mode resets EditIndex to -1 and rebinds from the same list.
        /// </summary>
        protected void grdRetentions_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Writes the edited row's retention id, name and amount into the list item at the same
        /// index, recomputes the total, leaves edit mode and rebinds. The amount is parsed with the
        /// current culture. A validation exception cancels the update and shows its message in
        /// lblMessages.
        /// </summary>
        protected void grdRetentions_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            int rowIndex = e.RowIndex;
            try
            {
                GridViewRow row = grdRetentions.Rows[rowIndex];
                DropDownList ddlGrdRetention = row.FindControl("ddlGrdRetention") as DropDownList;
                lstRelRetention[rowIndex].IdRetention = int.Parse(ddlGrdRetention.SelectedValue);
                lstRelRetention[rowIndex].RetentionName = ddlGrdRetention.Items.FindByValue(ddlGrdRetention.SelectedValue).Text;
                lstRelRetention[rowIndex].Amount = decimal.Parse(((TextBox)row.FindControl("txtGrdAmountRetention")).Text);
                lblRetentions.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
                udpGeneral.Update();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Removes the list item at the deleted row's index; the indexes match because the grid is
        /// always bound to this list in order. The grid is then rebound and the total recomputed.
        /// </summary>
        protected void grdRetentions_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                lstRelRetention.RemoveAt(e.RowIndex);
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
                lblRetentions.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
                udpGeneral.Update();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
