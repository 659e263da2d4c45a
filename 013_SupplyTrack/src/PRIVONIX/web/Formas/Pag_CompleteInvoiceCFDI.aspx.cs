using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Configuration;
using System.Threading;
using System.Collections;
using SupplyTrack.WEB.Scripts;
using Obout.Interface;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Web.UI.HtmlControls;
using Brimelor.Logic;
using Brimelor.Shared;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Filters;
using Brimelor.Shared.Helpers;
using Brimelor.Shared.Objects;
using Brimelor.Shared.TaxHelpers;
using Brimelor.Shared.Xml.Objects;
using Brimelor.Shared.XmlHelpers;
using Brimelor.Xml;
using Resources;
using SupplyTrack.BLL;
using SupplyTrack.Integrations;
using SupplyTrack.WEB.UserControls;
#if false // namespaces no part or package provides; nothing in this file uses them
using WarehouseMgmt.BLL;
using WarehouseMgmt.Objects;
#endif
using SupplyTrack.WEB.DTOs;
using Ionic.Zip;

namespace SupplyTrack.WEB.Forms {
    public partial class Pag_CompleteInvoiceCFDI : SupplyTrackPage {

        #region Private Properties
        private decimal quantity = 0.0m;
        private decimal unitaryPrice = 0.0m;
        private decimal amount = 0.0m;
        private decimal taxes = 0.0m;
        private decimal totalG = 0.0m;
        private decimal totalOriginal = 0.0m;
        private decimal totalEstimated = 0.0m;
        #endregion

        #region Protected Properties
        protected IList<RelRetentionInvoice> lstRelRetention {
            get { return (IList<RelRetentionInvoice>)(ViewState["LstRetentions"] ?? (ViewState["LstRetentions"] = new List<RelRetentionInvoice>())); }
            set { ViewState["LstRetentions"] = value ?? new List<RelRetentionInvoice>(); }
        }
        protected int IdInvoice {
            get {
                var retVal = (int?)ViewState["IdInvoice"];
                if (retVal == null) {
                    retVal = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
                }
                return retVal > 0 ? retVal.Value : -1;
            }
            set { ViewState["IdInvoice"] = value > 0 ? value : -1; }
        }
        protected Boolean SCM {
            get {
                var retVal = ViewState["SCM"];
                if (retVal == null) {
                    retVal = Request.QueryString["SCM"] ?? string.Empty;
                }

                return (string)retVal == "1" || (string)retVal == "2";
            }
            set {
                ViewState["SCM"] = value;
            }
        }
        protected Boolean SCMExtraCharges {
            get {
                var retVal = ViewState["SCMExtraCharges"];
                if (retVal == null) {
                    retVal = Request.QueryString["SCM"] ?? string.Empty;
                }

                return (string)retVal == "2";
            }
        }
        protected string QueryString {
            get {
                var retVal = SCMExtraCharges ? "SCM=2" : (SCM ? "SCM=1" : "");

                return (retVal.Length > 0 ? "&" + retVal : string.Empty);
            }
        }
        protected int IdInvoiceCFD {
            get {
                var retVal = Request.QueryString["IdInvoiceCFD"] ?? "-1";

                if (retVal != "-1") {
                    return int.Parse(retVal);
                }
                else {
                    return 74;
                }
            }
        }
        protected InvoiceStatusIndicator StatusIndicator {
            get { return (InvoiceStatusIndicator)(ViewState["StatusIndicator"] ?? (ViewState["StatusIndicator"] = InvoiceStatusIndicator.Open)); }
            set {
                switch (value) {
                    case InvoiceStatusIndicator.Open:
                        break;
                    case InvoiceStatusIndicator.Closed:
                        break;
                    case InvoiceStatusIndicator.Canceled:
                        break;
                    default:
                        break;
                }
                ViewState["StatusIndicator"] = value;
            }
        }
        protected InvoiceAuthorizationStatus AuthorizationStatus {
            get { return (InvoiceAuthorizationStatus)(ViewState["AuthorizationStatus"] ?? (ViewState["AuthorizationStatus"] = InvoiceAuthorizationStatus.NotSet)); }
            set { ViewState["AuthorizationStatus"] = value; }
        }
        #endregion

        #region Private Methods
        private void ImprimirDocumento(Byte[] pdf) {
            try {
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                Response.ContentType = "application/pdf";
                Response.BinaryWrite(pdf);
                Response.Flush();
                Response.Close();
            }
            catch (Exception e) {
                Response.Write(e.Message);
            }
        }
        /// <summary>
        /// Llenar la grilla con los datos obtenidos.
        /// </summary>
        private void Fill_RetentionsInvoice(IList<RelRetentionInvoice> lstRetentions) {
            lstRelRetention = lstRetentions;
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
        }
        /// <summary>
        /// Llenar los controles DropDownList con las Retenciones.
        /// </summary>
        private void Fill_Retentions(DropDownList ddl) {
            IList<CatRetention> retentions = this.getRetentions();
            ddl.Items.Clear();
            ddl.ClearSelection();
            ddl.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddl.AppendDataBoundItems = true;
            ddl.DataTextField = "Name";
            ddl.DataValueField = "IdCatalog";
            ddl.DataSource = retentions;
            ddl.DataBind();
        }
        protected IList<CatRetention> getRetentions() {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            CatRetentionBLL catRetention = new CatRetentionBLL(LoginInfo);
            CatalogFinder catRetentionFinder = new CatalogFinder();
            IList<SupplyTrack.Objects.CatRetention> retentions = null;
            catRetentionFinder.Culture = LoginInfo.Culture;
            try {
                retentions = catRetention.Select(catRetentionFinder);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }

            return retentions ?? new List<CatRetention>();
        }
        /// <summary>
        /// Llenar el control DropDownList de monedas.
        /// </summary>
        protected void Fill_Currencies() {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            CatCurrencyBLL catCurrency = new CatCurrencyBLL(LoginInfo);
            CatalogFinder catCurrencyFinder = new CatalogFinder();
            catCurrencyFinder.Culture = Session["culture"].ToString();
            IList<SupplyTrack.Objects.CatCurrency> currencies = new List<SupplyTrack.Objects.CatCurrency>();
            try {
                currencies = catCurrency.Select(catCurrencyFinder);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }

            cmbCurrency.Fill(currencies, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Llenar el control DropDownList de Incoterms.
        /// </summary>
        protected void Fill_Incoterms() {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            CatIncotermBLL catIncoterm = new CatIncotermBLL(LoginInfo);
            CatalogFinder catIncotermFinder = new CatalogFinder();
            catIncotermFinder.Culture = Session["culture"].ToString();
            IList<SupplyTrack.Objects.CatIncoterm> incoterms = new List<SupplyTrack.Objects.CatIncoterm>();
            try {
                incoterms = catIncoterm.Select(catIncotermFinder);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }

            cmbIncoterm.Fill(incoterms, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Llenar el control DropDownList de Bancos.
        /// </summary>
        protected void Fill_Banks() {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            CatBankBLL catBank = new CatBankBLL(LoginInfo);
            CatalogFinder catBankFinder = new CatalogFinder();
            catBankFinder.Culture = Session["culture"].ToString();
            IList<SupplyTrack.Objects.CatBank> banks = new List<SupplyTrack.Objects.CatBank>();
            try {
                banks = catBank.Select(catBankFinder);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }

            cmbBank.Fill(banks, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Llenar el control DropDownList de Condiciones de pago.
        /// </summary>
        protected void Fill_PaymentTerms() {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            CatPaymentConditionBLL catPaymentCondition = new CatPaymentConditionBLL(LoginInfo);
            CatalogFinder catPaymentConditionFinder = new CatalogFinder();
            catPaymentConditionFinder.Culture = Session["culture"].ToString();
            IList<SupplyTrack.Objects.CatPaymentCondition> paymentConditions = new List<SupplyTrack.Objects.CatPaymentCondition>();
            try {
                paymentConditions = catPaymentCondition.Select(catPaymentConditionFinder);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }

            cmbPaymentTerms.Fill(paymentConditions, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Obtiene los filtros y si hay un proveedor seleccionado se lo agrega como filtro
        /// </summary>
        private void AddFilterToAC() {
            int selectedVendor = int.Parse(hdnCustomerId.Value.Equals(string.Empty) ? "0" : hdnCustomerId.Value);
            if (selectedVendor > 0) {
                txtAutoCompBuyer.idFilter = selectedVendor;
            }
        }
        /// <summary>
        /// Llenar controles de la pantalla con los datos de la factura especificada.
        /// </summary>
        /// <param name="idInvoice">Identificador de la factura.</param>
        protected void Fill_Invoice(int idInvoice) {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            FacturaCompraBLL invoice = new FacturaCompraBLL(LoginInfo);
            FacturaCompra selectedInvoice = null;
            try {
                selectedInvoice = invoice.Select(idInvoice);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }

            this.Show_Invoice(selectedInvoice);
        }
        /// <summary>
        /// Mostrar los datos de un objeto en controles del formulario de la Página.
        /// </summary>
        /// <param name="invoice">Objeto cuyos datos se mostrarán en el formulario de la Página.</param>
        protected void Show_Invoice(SupplyTrack.Objects.FacturaCompra invoice) {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            string controlMessage = string.Empty;

            invoice.Tipo = 'C';
            if (ddlInvoiceType.Items.FindByValue(invoice.Tipo.ToString()) != null)
                ddlInvoiceType.SelectedValue = invoice.Tipo.ToString();
            else
                ddlInvoiceType.SelectedValue = "-";

            lblInvoiceERPType.Text = this.getInvoiceERPTypeText(invoice.IdInvoiceERPType);

            txtInvoiceNumber.Text = invoice.NumeroFactura.ToString();
            txtSerie.Text = invoice.Serie.ToString();
            hdnDateInvoice.Value = txtInvoiceDate.Text = invoice.FechaFactura.Value.ToShortDateString();
            this.dteInvoice.SelectedDate = (DateTime)invoice.FechaFactura.Value;

            hdnSupplierLocationId.Value = invoice.IdUbicacionProveedor.ToString() + ",1";
            btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());

            hdnCustomerLocationId.Value = invoice.IdUbicacionCliente.ToString();
            btnValidateCustomerLocation_Click1(btnValidateCustomerLocation, new EventArgs());

            hdnDestinationLocationId.Value = invoice.IdUbicacion.ToString();
            btnValidateDestination_Click1(btnValidateDestination, new EventArgs());
            IList<SupplyTrack.Objects.User> lstUser = new List<SupplyTrack.Objects.User>();
            UserFinder finder = new UserFinder();
            UserBLL userBLL = new UserBLL(LoginInfo);
            if (string.IsNullOrEmpty(invoice.Login)) {
                txtAutoCompBuyer.Clear();
                controlMessage = LocRM.GetString("PurchaserNotFound");
            }
            else {
                finder.Login = invoice.Login;
                lstUser = userBLL.SelectByLogin(finder);
                if (lstUser.Count > 0) {
                    txtAutoCompBuyer.valueID = lstUser[0].Login;
                    txtAutoCompBuyer.Text = lstUser[0].Name;
                }
            }

            if (cmbPaymentTerms.Items.FindByValue(invoice.IdFormaPago.ToString()) != null) {
                cmbPaymentTerms.SelectedValue = invoice.IdFormaPago.ToString();
                cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            else {
                cmbPaymentTerms.SelectedValue = "-1";
                if (invoice.IdFormaPago > 0)
                    controlMessage = LocRM.GetString("PaymentTermsNotFound");
            }
            if (invoice.Tipo != 'S') {
                if (cmbIncoterm.Items.FindByValue(invoice.IdIncoterm.ToString()) != null)
                    cmbIncoterm.SelectedValue = invoice.IdIncoterm.ToString();
                else {
                    cmbIncoterm.SelectedValue = "-1";
                    if (invoice.IdIncoterm > 0)
                        controlMessage = LocRM.GetString("IncotermNotFound");
                }
            }
            else
                cmbIncoterm.SelectedValue = "1149604";

            if (cmbCurrency.Items.FindByValue(invoice.IdMoneda.ToString()) != null)
                cmbCurrency.SelectedValue = invoice.IdMoneda.ToString();

            txtCurrencyFactor.Text = invoice.FactorMoneda.ToString();
            txtCurrencyChange.Text = invoice.TipoCambio.ToString();
            if (invoice.NoControl != null)
                txtControlNumber.Text = invoice.NoControl.ToString();

            if (cmbBank.Items.FindByValue(invoice.IdBanco.ToString()) != null)
                cmbBank.SelectedValue = invoice.IdBanco.ToString();
            else {
                cmbBank.SelectedValue = "-1";
                if (invoice.IdBanco > 0)
                    controlMessage = LocRM.GetString("BankNotFound");
            }
            if (invoice.Contrato != null)
                txtContract.Text = invoice.Contrato;

            if (invoice.Observaciones != null)
                txtObservations.Text = invoice.Observaciones;

            chkActive.Checked = invoice.Activo;
            if (invoice.FechaLiberacion.HasValue)
                lblFechaLiberacion.Text = invoice.FechaLiberacion.ToString();

            if (invoice.IdTransportista > 0) {
                hdnCarrierLocationId.Value = invoice.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            lblHeaderMessages.Text = controlMessage;
            lblExceptions.Text = controlMessage;

            lblInfoSubtotalUSD.Text = invoice.ValorDolar.ToString("N3");
            lblInfoSubTotal.Text = invoice.Subtotal.ToString("N3");
            lblInfoTaxes.Text = invoice.Impuestos.ToString("N3");
            lblRetentionValue.Text = invoice.Retenciones.ToString("N3");
            txtAdvances.Text = invoice.Anticipos.ToString("N3");
            lblInfoTotalValue.Text = invoice.Total.ToString("N3");

            InvoiceDetailCFDBLL invoiceDetailBLL = new InvoiceDetailCFDBLL(SupplyTrackPage.getLoginInfo());
            InvoiceDetailCFDFinder invoiceFinder = new InvoiceDetailCFDFinder();
            invoiceFinder.IdInvoiceCFD = IdInvoiceCFD;
            IList<InvoiceDetailCFD> details = invoiceDetailBLL.Select(invoiceFinder);

            SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, details, Session["culture"].ToString());

            this.calculateInvoiceItemsTotals(invoice.Detalles);

            controlMessage = "Details";
            this.lblInvoiceStatus.Text = controlMessage;
            if (!this.ReadOnly)
                Session["tmpInvoiceDate"] = invoice.FechaFactura;

            this.btnAttachedFiles.Attributes.Add("onclick", "openWindowImages(" + invoice.IdFactura + ",'" + DocumentGeneralType.PurchaseInvoice + "')");
        }
        /// <summary>
        /// Calcular y asignar los totales de la Factura, a partir de los detalles de la misma.
        /// </summary>
        /// <param name="lstDetails">Detalles de la Factura</param>
        private void calculateInvoiceItemsTotals(IList<FacturaDetalleCompra> lstDetails) {
            decimal subtotal = 0.0m, taxes = 0.0m, total = 0.0m;

            foreach (FacturaDetalleCompra detail in lstDetails) {
                subtotal += detail.Importe;
                taxes += detail.Impuesto;
                total += detail.Total;
            }
            this.lblInfoPartsItemsValue.Text = subtotal.ToString("N2");
            this.lblInfoPartsItemsTaxes.Text = taxes.ToString("N2");
            this.lblInfoPartsItemsTotal.Text = total.ToString("N2");
        }
        /// <summary>
        /// Cargar la información del Proveedor predeterminado.
        /// </summary>
        protected void LoadSupplier() {
        }
        /// <summary>
        /// Mostrar datos del Proveedor especificado.
        /// </summary>
        /// <param name="supplier">Proveedor cuyos datos se mostrarán.</param>
        protected void Show_Supplier(SupplyTrack.Objects.Ubicacion supplier) {
            if (supplier != null) {
                EntidadBLL entityBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = supplier.IdEntidad;
                if (entityBLL.Select(entityFinder).Count > 0) {
                    Entidad entity = entityBLL.Select(entityFinder)[0];
                    this.lblInfoSupplierEntityNumber.Text = entity.NumeroEntidad;
                    this.lblInfoSupplierName.Text = entity.RazonSocial;
                    this.lblInfoSupplierAdress.Text = entity.Dir1;
                    this.lblInfoSupplierCity.Text = entity.Ciudad;
                    this.lblInfoSupplierZipCode.Text = entity.CP;
                    this.lblInfoSupplierState.Text = entity.Estado;
                    this.lblInfoSupplierCountry.Text = entity.Pais;
                    this.lblInfoSupplierTaxId.Text = entity.RFC;
                    txtSupplierLocation.Text = supplier.NumeroUbicacion;
                    this.lblInfoSupplierLocationType.Text = supplier.TipoUbicacion;
                    this.lblInfoSupplierLocationAddress.Text = supplier.Domicilio;
                    this.lblInfoSupplierLocationCity.Text = supplier.Ciudad;
                    this.lblInfoSupplierLocationZipCode.Text = supplier.CP;
                    this.lblInfoSupplierLocationState.Text = supplier.Estado;
                    this.lblInfoSupplierLocationCountry.Text = supplier.Pais;
                    this.hdnSupplierLocationId.Value = supplier.IdUbicacion.ToString();
                    this.hdnSupplierId.Value = supplier.IdEntidad.ToString();
                    txtSupplierLocation.Enabled = true;
                    this.hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;
                    btnValidateSupplierLocation.Enabled = true;
                }
                else {
                    lblExceptions.Text = Resources.Errors.DisabledEntity;
                }
            }
            else {
                this.lblInfoSupplierEntityNumber.Text = string.Empty;
                this.lblInfoSupplierName.Text = string.Empty;
                this.lblInfoSupplierAdress.Text = string.Empty;
                this.lblInfoSupplierCity.Text = string.Empty;
                this.lblInfoSupplierZipCode.Text = string.Empty;
                this.lblInfoSupplierState.Text = string.Empty;
                this.lblInfoSupplierCountry.Text = string.Empty;
                this.lblInfoSupplierTaxId.Text = string.Empty;
                txtSupplierLocation.Text = string.Empty;
                this.lblInfoSupplierLocationType.Text = string.Empty;
                this.lblInfoSupplierLocationAddress.Text = string.Empty;
                this.lblInfoSupplierLocationCity.Text = string.Empty;
                this.lblInfoSupplierLocationZipCode.Text = string.Empty;
                this.lblInfoSupplierLocationState.Text = string.Empty;
                this.lblInfoSupplierLocationCountry.Text = string.Empty;
                this.hdnSupplierLocationId.Value = string.Empty;
                this.hdnSupplierLocationNumber.Value = string.Empty;
                this.hdnSupplierId.Value = string.Empty;
                Session.Remove("tmpIdSupplier");
            }
        }
        /// <summary>
        /// Mostrar datos del Cliente especificado.
        /// </summary>
        /// <param name="customer">Cliente cuyos datos se mostrarán.</param>
        protected void Show_Customer(SupplyTrack.Objects.Ubicacion customer) {
            if (customer != null) {
                EntidadBLL entityBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = customer.IdEntidad;
                if (entityBLL.Select(entityFinder).Count > 0) {
                    Entidad entity = entityBLL.Select(entityFinder)[0];
                    this.lblInfoCustomerEntityNumber.Text = entity.NumeroEntidad;
                    this.lblInfoCustomerName.Text = entity.RazonSocial;
                    this.lblInfoCustomerAdress.Text = entity.Dir1;
                    this.lblInfoCustomerCity.Text = entity.Ciudad;
                    this.lblInfoCustomerZipCode.Text = entity.CP;
                    this.lblInfoCustomerState.Text = entity.Estado;
                    this.lblInfoCustomerCountry.Text = entity.Pais;
                    this.lblInfoCustomerTaxId.Text = entity.RFC;
                    txtCustomerLocation.Text = customer.NumeroUbicacion;
                    this.lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
                    this.lblInfoCustomerLocationAddress.Text = customer.Domicilio;
                    this.lblInfoCustomerLocationCity.Text = customer.Ciudad;
                    this.lblInfoCustomerLocationZipCode.Text = customer.CP;
                    this.lblInfoCustomerLocationState.Text = customer.Estado;
                    this.lblInfoCustomerLocationCountry.Text = customer.Pais;
                    this.tblBank.Visible = this.lblBank.Visible = customer.Bank;
                    this.hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
                    this.hdnCustomerId.Value = customer.IdEntidad.ToString();
                    if ((!SCM && new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1091")) || (SCM && new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1093"))) {
                        txtAutoCompBuyer.Enabled(true);
                    }
                    this.AddFilterToAC();
                    hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;
                }
                else {
                    lblExceptions.Text = Resources.Errors.DisabledEntity;
                }
            }
            else {
                this.lblInfoCustomerEntityNumber.Text = string.Empty;
                this.lblInfoCustomerName.Text = string.Empty;
                this.lblInfoCustomerAdress.Text = string.Empty;
                this.lblInfoCustomerCity.Text = string.Empty;
                this.lblInfoCustomerZipCode.Text = string.Empty;
                this.lblInfoCustomerState.Text = string.Empty;
                this.lblInfoCustomerCountry.Text = string.Empty;
                this.lblInfoCustomerTaxId.Text = string.Empty;
                txtCustomerLocation.Text = string.Empty;
                this.lblInfoCustomerLocationType.Text = string.Empty;
                this.lblInfoCustomerLocationAddress.Text = string.Empty;
                this.lblInfoCustomerLocationCity.Text = string.Empty;
                this.lblInfoCustomerLocationZipCode.Text = string.Empty;
                this.lblInfoCustomerLocationState.Text = string.Empty;
                this.lblInfoCustomerLocationCountry.Text = string.Empty;
                this.hdnCustomerLocationId.Value = string.Empty;
                this.hdnCustomerId.Value = string.Empty;
                txtAutoCompBuyer.Enabled(false);
            }
        }
        /// <summary>
        /// Mostrar datos del Transportista especificado.
        /// </summary>
        /// <param name="carrier">Transportista cuyos datos se mostrarán.</param>
        protected void Show_Carrier(SupplyTrack.Objects.Transportista carrier) {
            if (carrier != null) {
                this.hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                txtCarrierLocation.Text = carrier.NumeroEntidad;
                this.lblInfoCarrierName.Text = carrier.RazonSocial;
                this.lblInfoCarrierAdress.Text = carrier.Dir1;
                this.lblInfoCarrierCity.Text = carrier.Ciudad;
                this.lblInfoCarrierZipCode.Text = carrier.CP;
                this.lblInfoCarrierState.Text = carrier.Estado;
                this.lblInfoCarrierCountry.Text = carrier.Pais;
                this.hdnCarrierLocationNumber.Value = txtCarrierLocation.Text;
            }
            else {
                this.hdnCarrierLocationId.Value = string.Empty;
                txtCarrierLocation.Text = string.Empty;
                this.lblInfoCarrierName.Text = string.Empty;
                this.lblInfoCarrierAdress.Text = string.Empty;
                this.lblInfoCarrierCity.Text = string.Empty;
                this.lblInfoCarrierState.Text = string.Empty;
                this.lblInfoCarrierCountry.Text = string.Empty;
                this.hdnCarrierLocationNumber.Value = string.Empty;
            }
        }
        /// <summary>
        /// Mostrar los datos de la Ubicación especificada.
        /// </summary>
        /// <param name="destination">ubicación cuyos datos se mostrarán.</param>
        protected void Show_Destination(SupplyTrack.Objects.Ubicacion destination) {
            if (destination != null) {
                this.lblInfoDestinationEntityNumber.Text = destination.NumeroEntidad;
                this.lblInfoDestinationName.Text = destination.RazonSocial;
                txtDestinationLocation.Text = destination.NumeroUbicacion;
                this.lblInfoDestinationLocationType.Text = destination.TipoUbicacion;
                this.lblInfoDestinationLocationAdress.Text = destination.Domicilio;
                this.lblInfoDestinationLocationCity.Text = destination.Ciudad;
                this.lblInfoDestinationLocationZipCode.Text = destination.CP;
                this.lblInfoDestinationLocationState.Text = destination.Estado;
                this.lblInfoDestinationLocationCountry.Text = destination.Pais;
                this.hdnDestinationLocationId.Value = destination.IdUbicacion.ToString();
                this.hdnDestinationId.Value = destination.IdEntidad.ToString();
                this.hdnDestinationLocationNumber.Value = txtDestinationLocation.Text;
            }
            else {
                this.lblInfoDestinationEntityNumber.Text = string.Empty;
                this.lblInfoDestinationName.Text = string.Empty;
                txtDestinationLocation.Text = string.Empty;
                this.lblInfoDestinationLocationType.Text = string.Empty;
                this.lblInfoDestinationLocationAdress.Text = string.Empty;
                this.lblInfoDestinationLocationCity.Text = string.Empty;
                this.lblInfoDestinationLocationZipCode.Text = string.Empty;
                this.lblInfoDestinationLocationState.Text = string.Empty;
                this.lblInfoDestinationLocationCountry.Text = string.Empty;
                this.hdnDestinationLocationId.Value = string.Empty;
                this.hdnDestinationId.Value = string.Empty;
                this.hdnDestinationLocationNumber.Value = string.Empty;
            }
        }
        /// <summary>
        /// Limpiar controles vaciándolos.
        /// </summary>
        protected void Clean_Controls() {
            Session.Remove("tmpIdPurchaseInvoice");
            Session.Remove("tmpIdSupplier");
            Session.Remove("tmpIdCustomer");
            Session.Remove("Authorized");
            Session.Remove("tmpIdLocationSupplier");
            Session.Remove("tmpIdLocationCustomer");
            Session.Remove("tmpOrderException");
            Session.Remove("tmpCreateOrderSuccess");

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
            lblRetentionValue.Text = 0.0m.ToString("N3");
            lblInfoSubTotal.Text = Convert.ToDecimal(0).ToString("N3");
            lblInfoSubtotalUSD.Text = Convert.ToDecimal(0).ToString("N3");
            txtSupplierLocation.Text = string.Empty;
            lblInfoTaxes.Text = Convert.ToDecimal(0).ToString("N3");
            lblInfoTotalValue.Text = Convert.ToDecimal(0).ToString("N3");
            txtAdvances.Text = Convert.ToDecimal(0).ToString("N3");

            txtSupplierLocation.Enabled = false;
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
            this.lblInfoCustomerEntityNumber.Text = string.Empty;
            this.lblInfoCustomerName.Text = string.Empty;
            this.lblInfoCustomerAdress.Text = string.Empty;
            this.lblInfoCustomerCity.Text = string.Empty;
            this.lblInfoCustomerZipCode.Text = string.Empty;
            this.lblInfoCustomerState.Text = string.Empty;
            this.lblInfoCustomerCountry.Text = string.Empty;
            this.lblInfoCustomerTaxId.Text = string.Empty;
            this.lblInfoCustomerLocationType.Text = string.Empty;
            this.lblInfoCustomerLocationAddress.Text = string.Empty;
            this.lblInfoCustomerLocationCity.Text = string.Empty;
            this.lblInfoCustomerLocationZipCode.Text = string.Empty;
            this.lblInfoCustomerLocationState.Text = string.Empty;
            this.lblInfoCustomerLocationCountry.Text = string.Empty;
            this.lblInfoSupplierEntityNumber.Text = string.Empty;
            this.lblInfoSupplierName.Text = string.Empty;
            this.lblInfoSupplierAdress.Text = string.Empty;
            this.lblInfoSupplierCity.Text = string.Empty;
            this.lblInfoSupplierZipCode.Text = string.Empty;
            this.lblInfoSupplierState.Text = string.Empty;
            this.lblInfoSupplierCountry.Text = string.Empty;
            this.lblInfoSupplierTaxId.Text = string.Empty;
            this.lblInfoSupplierLocationType.Text = string.Empty;
            this.lblInfoSupplierLocationAddress.Text = string.Empty;
            this.lblInfoSupplierLocationCity.Text = string.Empty;
            this.lblInfoSupplierLocationZipCode.Text = string.Empty;
            this.lblInfoSupplierLocationState.Text = string.Empty;
            this.lblInfoSupplierLocationCountry.Text = string.Empty;
            this.lblInfoCarrierName.Text = string.Empty;
            this.lblInfoCarrierAdress.Text = string.Empty;
            this.lblInfoCarrierCity.Text = string.Empty;
            this.lblInfoCarrierState.Text = string.Empty;
            this.lblInfoCarrierCountry.Text = string.Empty;
            this.lblInfoDestinationEntityNumber.Text = string.Empty;
            this.lblInfoDestinationName.Text = string.Empty;
            this.lblInfoDestinationLocationType.Text = string.Empty;
            this.lblInfoDestinationLocationAdress.Text = string.Empty;
            this.lblInfoDestinationLocationCity.Text = string.Empty;
            this.lblInfoDestinationLocationZipCode.Text = string.Empty;
            this.lblInfoDestinationLocationState.Text = string.Empty;
            this.lblInfoDestinationLocationCountry.Text = string.Empty;
            this.lblHeaderMessages.Text = string.Empty;
            this.lblMessages.Text = string.Empty;
            this.lblExceptions.Text = string.Empty;
            this.lblInfoPartsItemsValue.Text = Convert.ToDecimal(0).ToString("N2");
            this.lblInfoPartsItemsTaxes.Text = Convert.ToDecimal(0).ToString("N2");
            this.lblInfoPartsItemsTotal.Text = Convert.ToDecimal(0).ToString("N2");
            btnValidateSupplierLocation.Enabled = false;
            AuthorizationStatus = InvoiceAuthorizationStatus.NotSet;
            Deactivate_Controls(false);
        }
        /// <summary>
        /// Activar/Desactivar controles de la Página.
        /// </summary>
        /// <param name="deactivate">Indicador de activación</param>
        protected void Deactivate_Controls(bool deactivate) {
            txtCarrierLocation.Enabled = !deactivate;
            txtContract.Enabled = !deactivate;
            txtControlNumber.Enabled = !deactivate;
            txtCurrencyChange.Enabled = !deactivate;
            txtCurrencyFactor.Enabled = !deactivate;
            txtCustomerLocation.Enabled = !deactivate;
            txtDestinationLocation.Enabled = !deactivate;
            txtInvoiceDate.Enabled = !deactivate;
            txtInvoiceNumber.Enabled = !deactivate;
            txtObservations.Enabled = !deactivate;
            txtOrder.Enabled = !deactivate;
            lblInfoSubTotal.Enabled = !deactivate;
            lblInfoSubtotalUSD.Enabled = !deactivate;
            txtSupplierLocation.Enabled = !deactivate;
            lblInfoTaxes.Enabled = !deactivate;
            lblInfoTotalValue.Enabled = !deactivate;
            txtSupplierLocation.Enabled = !deactivate;
            txtAdvances.Enabled = !deactivate;
            lblRetentionValue.Enabled = !deactivate;
            cmbBank.Enabled = !deactivate;
            cmbCurrency.Enabled = !deactivate;
            cmbIncoterm.Enabled = !deactivate;
            cmbPaymentTerms.Enabled = !deactivate;
            txtAutoCompBuyer.Enabled(!deactivate);
            btnAddRetention.Visible = !deactivate;
            this.tblAddRetentionControls.Visible = !deactivate;
            this.trRetentionMessage.Visible = !deactivate;
            btnValidateBank.Enabled = !deactivate;
            btnValidateCarrier.Enabled = !deactivate;
            btnValidateContract.Enabled = !deactivate;
            btnValidateCurrency.Enabled = !deactivate;
            btnValidateCustomerLocation.Enabled = !deactivate;
            btnValidateDestination.Enabled = !deactivate;
            btnValidateIncoterm.Enabled = !deactivate;
            btnValidateObservations.Enabled = !deactivate;
            btnValidateOrder.Enabled = !deactivate;
            btnValidatePayment.Enabled = !deactivate;
            btnValidateSupplierLocation.Enabled = !deactivate;
            btnApply.Enabled = !deactivate;
            btnOpenSearchBank.Disabled = deactivate;
            btnOpenSearchCarrier.Disabled = deactivate;
            btnOpenSearchCurrency.Disabled = deactivate;
            btnOpenSearchCustomerLocation.Disabled = deactivate;
            btnOpenSearchIncoterm.Disabled = deactivate;
            btnOpenSearchOrder.Disabled = deactivate;
            btnOpenSearchPayment.Disabled = deactivate;
            btnOpenSearchSupplierLocation.Disabled = deactivate;
            btnSearchContract.Disabled = deactivate;
            btnSearchObservations.Disabled = deactivate;
            btnSearchDestinationLocation.Disabled = deactivate;
            btnAddAdvances.Disabled = deactivate;
            this.dteInvoice.Enabled = !deactivate;
            this.grdPurchaseInvoiceItems.DataBind();
            ddlInvoiceType.Enabled = !deactivate;
            if (!SCM && !new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1091")) {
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
            else if (SCM && !new SupplyTrack.BLL.SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1093")) {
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
        }
        /// <summary>
        /// Validar que se hayan seleccionado un Proveedor y una Ubicación de Proveedor.
        /// </summary>
        /// <returns>Si la validación salió exitosa.</returns>
        protected bool Correct_Fields() {
            lblMessages.Text = string.Empty;

            if (hdnSupplierLocationId.Value.Equals(string.Empty) || hdnSupplierId.Value.Equals(string.Empty))
                lblMessages.Text += LocRM.GetString("SupplierRequired") + "<br/>";
            if (hdnCustomerLocationId.Value.Equals(string.Empty) || hdnCustomerId.Value.Equals(string.Empty))
                lblMessages.Text += LocRM.GetString("CustomerRequired") + "<br/>";
            if (hdnDestinationLocationId.Value.Equals(string.Empty) || hdnDestinationId.Value.Equals(string.Empty))
                lblMessages.Text += LocRM.GetString("DestinationRequired") + "<br/>";
            lblHeaderMessages.Text = lblMessages.Text;

            return lblMessages.Text.Equals(string.Empty);
        }
        /// <summary>
        /// Inicializar la creación de una nueva Factura.
        /// </summary>
        protected void New_Invoice() {
            try {
                LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                FacturaCompraBLL invoice = new FacturaCompraBLL(LoginInfo);

                Ubicacion customer = null;
                Ubicacion supplier = null;
                bool isSCM = false;
                if (SCM)
                    isSCM = true;
                try {
                    customer = invoice.SelectCustomerDefault();
                }
                catch (SupplyTrackValidationException SupplyTrackException) {
                    lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                }

                try {
                    supplier = invoice.SelectSupplierDefault(isSCM);
                }
                catch (SupplyTrackValidationException SupplyTrackException) {
                    lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                }

                if (customer != null) {
                    this.Show_Customer(customer);
                    Session.Add("tmpIdCustomer", customer.IdEntidad);
                    Session.Add("tmpIdLocationCustomer", customer.IdUbicacion);
                }

                if (supplier != null) {
                    this.Show_Supplier(supplier);
                    Session.Add("tmpIdSupplier", supplier.IdEntidad);
                    Session.Add("tmpIdLocationSupplier", supplier.IdUbicacion);
                }
                else {
                    btnValidateSupplierLocation.Enabled = true;
                    btnOpenSearchSupplierLocation.Disabled = false;
                    txtSupplierLocation.Enabled = true;
                }

                this.dteInvoice.SelectedDate = DateTime.Now;
                this.hdnDateInvoice.Value = DateTime.Now.ToShortDateString();
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(LoginInfo);
                txtCurrencyChange.Text = tipoCambioBLL.SelectExchangeRate(DateTime.Now).TipoDeCambio.ToString();
                this.btnAttachedFiles.Style.Add("Visibility", "hidden");
                this.btnAttachedFiles.Style.Add("width", "0px");
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Obtener el Tipo de documento.
        /// </summary>
        protected void Get_DocumentType() {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            CatDocumentImageBLL catDocumentImage = new CatDocumentImageBLL(LoginInfo);
            CatalogFinder catDocumentImageFinder = new CatalogFinder();
            catDocumentImageFinder.Type = new FacturaCompra().GetType().Name;
            catDocumentImageFinder.Culture = Session["culture"].ToString();
            catDocumentImageFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            IList<CatDocumentImage> documentTypes = new List<CatDocumentImage>();
            try {
                documentTypes = catDocumentImage.Select(catDocumentImageFinder);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
            if (documentTypes.Count == 1)
                Session["tmpDocumentType"] = documentTypes[0].IdCatalog;
        }
        #endregion

        #region Protected Events
        /// <summary>
        /// Agregar una Retención a la Factura.
        /// </summary>
        protected void btnAddRetention_Click(object sender, EventArgs e) {
            if (!IsValid)
                return;
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            RelRetentionInvoice relRetention = new RelRetentionInvoice();
            CatRetentionBLL catRetention = new CatRetentionBLL(LoginInfo);
            relRetention.IdInvoice = IdInvoice;
            relRetention.IdRetention = int.Parse(ddlRetention.SelectedValue);
            relRetention.RetentionName = ddlRetention.Items.FindByValue(ddlRetention.SelectedValue).Text;
            relRetention.Amount = decimal.Parse(txtAmountRetention.Text);
            lstRelRetention.Add(relRetention);
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
            lblRetentionValue.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
            ddlRetention.SelectedIndex = -1;
            txtAmountRetention.Text = Convert.ToDecimal(0).ToString("N3");
            udpGeneral.Update();
        }
        /// <summary>
        /// Validar que la Retención no esté repetida.
        /// </summary>
        protected void cuvRepeatedRetention_ServerValidate(object source, ServerValidateEventArgs args) {
            int rowIndex = (source as CustomValidator) == cuvRepeatedRetention ? -1 : ((source as CustomValidator).NamingContainer as GridViewRow).RowIndex;
            int idRetention = int.Parse(args.Value);
            args.IsValid = !RelRetentionInvoiceBLL.isRetentionRepeated(lstRelRetention, idRetention, rowIndex);
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdRetentions_RowDataBound(object sender, GridViewRowEventArgs e) {
            if (e.Row.RowType == DataControlRowType.DataRow) {
                if ((e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit) {
                    DropDownList ddlGrdRetention = e.Row.FindControl("ddlGrdRetention") as DropDownList;
                    this.Fill_Retentions(ddlGrdRetention);
                    ddlGrdRetention.SelectedValue = (e.Row.DataItem as RelRetentionInvoice).IdRetention.ToString();
                }
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdRetentions_RowEditing(object sender, GridViewEditEventArgs e) {
            try {
                grdRetentions.EditIndex = e.NewEditIndex;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblMessages.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdRetentions_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e) {
            try {
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblMessages.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdRetentions_RowUpdating(object sender, GridViewUpdateEventArgs e) {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            int rowIndex = e.RowIndex;
            try {
                GridViewRow row = grdRetentions.Rows[rowIndex];
                DropDownList ddlGrdRetention = row.FindControl("ddlGrdRetention") as DropDownList;
                lstRelRetention[rowIndex].IdRetention = int.Parse(ddlGrdRetention.SelectedValue);
                lstRelRetention[rowIndex].RetentionName = ddlGrdRetention.Items.FindByValue(ddlGrdRetention.SelectedValue).Text;
                lstRelRetention[rowIndex].Amount = decimal.Parse(((TextBox)row.FindControl("txtGrdAmountRetention")).Text);
                lblRetentionValue.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
                udpGeneral.Update();
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblMessages.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdRetentions_RowDeleting(object sender, GridViewDeleteEventArgs e) {
            try {
                lstRelRetention.RemoveAt(e.RowIndex);
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
                lblRetentionValue.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
                udpGeneral.Update();
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblMessages.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        protected override void OnPreInit(EventArgs e) {
            if (Request.QueryString["MasterType"] != null) {
                string masterType = Request.QueryString["MasterType"];
                switch (masterType) {
                    case "pop":
                        this.MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
                        break;
                    default:
                        this.MasterPageFile = "~/web/masters/MasterDefault.Master";
                        break;
                }
            }
            base.OnPreInit(e);
        }
        protected void Page_Load(object sender, EventArgs e) {
            try {
                int idUser = 0;
                FacturaCompraBLL invoice = new FacturaCompraBLL((LoginInfo)Session["objLoginInfo"], idUser);
                lblMessages.Text = lblHeaderMessages.Text = lblHeaderMessagesInvoiceData.Text = string.Empty;

                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                Script script = new Script();

                if (SCM) {
                    lblOrder.Visible = false;
                    txtOrder.Visible = false;
                    btnValidateOrder.Visible = false;
                    btnOpenSearchOrder.Visible = false;
                    lblInvoiceType.Visible = false;
                    ddlInvoiceType.Visible = false;
                    cmvInvoiceType.Visible = false;
                    cmvInvoiceType.Enabled = false;
                    this.tableCarrierBack.Visible = false;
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
                    grdPurchaseInvoiceItems.Columns[10].Visible = false;
                    grdPurchaseInvoiceItems.Columns[11].Visible = false;
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchOrder")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchOrder", script.OpenPopUpWindowWithRequiredValue(
                        "OpenWindowSearchOrder", "Pop_SearchPurchaseOrders.aspx",
                        this.btnValidateOrder.ClientID, this.txtOrder.ClientID, this.hdnSupplierId.ClientID,
                        LocRM.GetString("NeedSupplierFirst"),
                        670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCurrency")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCurrency", script.OpenPopUpWindow(
                        "OpenWindowSearchCurrency", "Pop_AddCurrencies.aspx",
                        this.btnValidateCurrency.ClientID, 670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBank")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchBank", script.OpenPopUpWindow(
                        "OpenWindowSearchBank", "Pop_AddBanks.aspx",
                        this.btnValidateBank.ClientID, 670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchIncoterm")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchIncoterm", script.OpenPopUpWindow(
                        "OpenWindowSearchIncoterm", "Pop_AddIncoterms.aspx",
                        this.btnValidateIncoterm.ClientID, 670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPayment")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPayment", script.OpenPopUpWindow(
                        "OpenWindowSearchPayment", "Pop_AddPaymentTerms.aspx",
                        this.btnValidatePayment.ClientID, 670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchContract", script.OpenPopUpWindowWithRequiredValue(
                        "OpenWindowSearchContract", "Pop_SearchContract.aspx",
                        this.btnValidateContract.ClientID, this.txtContract.ClientID, this.hdnDateInvoice.ClientID,
                        LocRM.GetString("NeedDateFirst"),
                        670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchObservations")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchObservations", script.OpenPopUpWindow(
                        "OpenWindowSearchObservations", "Pop_AddObservations.aspx",
                        this.btnValidateObservations.ClientID, this.txtObservations.ClientID,
                        670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplierLocation")) {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplierLocation", script.OpenPopUpWindowWithRequiredValue(
                        "OpenWindowSearchSupplierLocation", "Pop_SearchSuppliers.aspx",
                        btnValidateSupplierLocation.ClientID + (SCM ? "&SCM=1" : string.Empty), this.txtSupplierLocation.ClientID, this.hdnCustomerLocationId.ClientID,
                        Resources.SupplyTrack.SelectCustomerFirst,
                        900, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation")) {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchDestinationLocation", script.OpenPopUpWindow(
                        "OpenWindowSearchDestinationLocation", "Pop_SearchLocations.aspx",
                        btnValidateDestination.ClientID, this.txtDestinationLocation.ClientID,
                        900, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomerLocation")) {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomerLocation", script.OpenPopUpWindow(
                        "OpenWindowSearchCustomerLocation", "Pop_SearchCustomers.aspx",
                        btnValidateCustomerLocation.ClientID + (SCM ? "&SCM=1" : string.Empty), this.txtCustomerLocation.ClientID,
                        900, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrierLocation")) {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrierLocation", script.OpenPopUpWindow(
                        "OpenWindowSearchCarrierLocation", "Pop_SearchCarriers.aspx",
                        btnValidateCarrier.ClientID, this.txtCarrierLocation.ClientID,
                        900, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddAdvances")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddAdvances", script.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvance.aspx",
                        this.hdnInvoiceId.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddPurchaseInvoiceDetails")) {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddPurchaseInvoiceDetails()", script.OpenPopUpWindow(
                        "OpenWindowAddPurchaseInvoiceDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600
                        ), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenPart")) {
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenPart", script.OpenPopUpWindowUnknowUrl("OpenPart", 800, 600), true);
                }
                this.dteInvoice.CultureName = Thread.CurrentThread.CurrentCulture.Name;
                if (!Page.IsPostBack) {
                    if (SCM) {
                        Title = Resources.SupplyTrack.RelateDocumentsToInvoiceSCM;
                        this.lblTitulo.InnerHtml = this.Title;
                        this.txtOrder.Enabled = this.btnValidateOrder.Visible = this.btnOpenSearchOrder.Visible = false;
                        this.txtCarrierLocation.Enabled = this.btnValidateCarrier.Visible = this.btnOpenSearchCarrier.Visible = false;
                    }
                    else {
                        Title = Resources.SupplyTrack.RelateDocumentsToInvoice;
                        this.lblTitulo.InnerHtml = Resources.SupplyTrack.RelateDocumentsToInvoice;
                    }
                    lblDestination.Text = LocRM.GetString("DestinationLocation");
                    lblOrder.Text = LocRM.GetString("OrderSelection");
                    lblPaymentTerms.Text = LocRM.GetString("CondicionesPago");
                    lblControlNumber.Text = LocRM.GetString("NumeroControl");
                    lblSubTotalUSD.Text = LocRM.GetString("ValorDolares");
                    lblSubTotal.Text = LocRM.GetString("SubTotal");
                    lblRetention.Text = LocRM.GetString("Retentions");
                    lblAdvances.Text = LocRM.GetString("Anticipo");
                    this.hdnlblOrders.Value = LocRM.GetString("Ordenes");
                    this.lblInfoPartsItemsValue.Text = Convert.ToDecimal(0).ToString("N2");
                    this.lblInfoPartsItemsTaxes.Text = Convert.ToDecimal(0).ToString("N2");
                    this.lblInfoPartsItemsTotal.Text = Convert.ToDecimal(0).ToString("N2");
                    requiredtxtInvoiceNumber.ToolTip = LocRM.GetString("InvoiceNumberRequired");
                    vldInvoiceDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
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
                    this.Fill_Retentions(ddlRetention);
                    this.grdRetentions.DataSource = this.lstRelRetention;
                    this.grdRetentions.DataBind();
                    if (!SCM) {
                        loadInvoiceTypes();
                        ddlInvoiceType.Enabled = false;
                    }

                    if (Session["tmpIdSupplier"] != null && !this.ReadOnly)
                        Session.Remove("tmpIdSupplier");

                    InvoiceCFDBLL serviceBLL = new InvoiceCFDBLL(SupplyTrackPage.getLoginInfo());
                    InvoiceCFD invoiceCFD = null;
                    invoiceCFD = serviceBLL.Select(this.IdInvoiceCFD);
                    this.IdInvoice = invoiceCFD.IdInvoice;

                    FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                    Ubicacion customer = null;

                    try {
                        customer = invoiceBLL.SelectCustomerDefault();
                    }
                    catch (SupplyTrackValidationException SupplyTrackException) {
                        lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                    }

                    if (customer != null) {
                        this.Show_Customer(customer);
                        Session.Add("tmpIdCustomer", customer.IdEntidad);
                        Session.Add("tmpIdLocationCustomer", customer.IdUbicacion);
                    }

                    if (IdInvoice > 0) {
                        this.hdnInvoiceId.Value = IdInvoice.ToString();
                        Fill_Invoice(IdInvoice);
                        this.loadGeneralHeaderInformation();
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "collapseHeader();", true);
                    }
                    else {
                        loadFromCFDI(invoiceCFD);
                        loadDetails();
                    }

                    if (Session["tmpDeactivateInvoice"] != null && (bool)Session["tmpDeactivateInvoice"]) {
                        Session.Remove("tmpDeactivateInvoice");
                        Deactivate_Controls(true);
                    }

                    if (this.ReadOnly)
                        this.Deactivate_Controls(true);
                }
                else {
                    string selectedValue = string.Empty;

                    if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty)
                        && Request.Params[postEventSourceID] != null && !Request.Params[postEventSourceID].Equals(string.Empty)
                        && Request.Params[postEventArgumentID] != "Details"
                        && (Request.Params[postEventSourceID].Contains("btnSelectOrder")
                            || Request.Params[postEventSourceID].Contains("btnSelectRelease")
                            || Request.Params[postEventSourceID].Contains("btnSelectMaxMinEvent")
                            || Request.Params[postEventSourceID].Contains("btnSelectPart")
                            || Request.Params[postEventSourceID].Contains("btnSelectEdit")
                            || Request.Params[postEventSourceID].Contains("btnSearchOrder"))
                        && int.Parse(Session["IdSelectedInvoiceDetailCFD"].ToString()) > 0) {
                        InvoiceDetailCFDBLL invoiceDetailBLL = new InvoiceDetailCFDBLL(SupplyTrackPage.getLoginInfo());
                        if (Request.Params[postEventSourceID].Contains("btnSelectPart")) {
                            selectedValue = Request.Params[postEventArgumentID].Trim();
                            invoiceDetailBLL.relateWithParts(int.Parse(Session["IdSelectedInvoiceDetailCFD"].ToString()), selectedValue);
                        }
                        else if (Request.Params[postEventSourceID].Contains("btnSelectEdit")) {
                            // Do..Nothing
                        }
                        else {
                            DocumentType documentType = DocumentType.PurchaseOrder;
                            if (Request.Params[postEventSourceID].Contains("btnSelectOrder"))
                                documentType = DocumentType.PurchaseOrder;
                            else if (Request.Params[postEventSourceID].Contains("btnSelectRelease"))
                                documentType = DocumentType.Release;
                            else if (Request.Params[postEventSourceID].Contains("btnSelectMaxMinEvent"))
                                documentType = DocumentType.MaxMinEvent;
                            else if (Request.Params[postEventSourceID].Contains("btnSearchOrderDetail"))
                                documentType = DocumentType.PurchaseOrder;
                            else if (Request.Params[postEventSourceID].Contains("btnSearchOrderServiceDetail"))
                                documentType = DocumentType.PurchaseOrderService;
                            selectedValue = Request.Params[postEventArgumentID].Trim();
                            invoiceDetailBLL.relateWithDocuments(int.Parse(Session["IdSelectedInvoiceDetailCFD"].ToString()), int.Parse(selectedValue), documentType);
                        }
                        this.Fill_Invoice(IdInvoice);
                        Session["IdSelectedInvoiceDetailCFD"] = string.Empty;
                        Session["IdSelectedInvoiceDetailCFD"] = "0";
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }

        private void loadInvoiceTypes() {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            CatInvoiceTypeBLL invoiceTypeBLL = new CatInvoiceTypeBLL(LoginInfo);
            CatalogFinder finder = new CatalogFinder() { Culture = LoginInfo.Culture, IdCompany = LoginInfo.IdCompany };
            this.ddlInvoiceType.DataTextField = "Name";
            this.ddlInvoiceType.DataValueField = "Code";
            this.ddlInvoiceType.DataSource = invoiceTypeBLL.Select(finder);
            this.ddlInvoiceType.SelectedIndex = 1;
            this.ddlInvoiceType.DataBind();
        }

        private void loadGeneralHeaderInformation() {
            this.lblInvoiceNumberHeaderData.InnerText = txtInvoiceNumber.Text;
            this.lblInvoiceSerieHeaderData.InnerText = txtSerie.Text;
            this.lblInvoiceDateHeaderData.InnerText = txtInvoiceDate.Text;
            this.lblSupplierHeaderData.InnerText = this.lblInfoSupplierName.Text;
            this.lblDEstinationLocationHeaderData.InnerText = this.lblInfoDestinationName.Text;
        }
        /// <summary>
        /// Validar la Moneda seleccionada.
        /// </summary>
        protected void btnValidateCurrency_Click(object sender, EventArgs e) {
            try {
                string selectedValue = Request.Params[postEventArgumentID].Trim();
                if (selectedValue != string.Empty) {
                    ListItem currency = cmbCurrency.Items.FindByValue(selectedValue);
                    if (currency == null) {
                        cmbCurrency.Items.Clear();
                        Fill_Currencies();
                        currency = cmbCurrency.Items.FindByValue(selectedValue);
                    }
                    if (currency != null) {
                        cmbCurrency.SelectedValue = currency.Value;
                        cmbCurrency_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar y cargar datos de la Moneda seleccionada.
        /// </summary>
        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                int selectedValue = int.Parse(cmbCurrency.SelectedValue);
                LoginInfo LoginInfo = new LoginInfo();
                LoginInfo.Culture = Session["Culture"].ToString();
                LoginInfo.Login = Session["Login"].ToString();
                LoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                CatCurrencyBLL currency = new CatCurrencyBLL(LoginInfo);
                CatCurrency selectedCurrency = new CatCurrency();
                DateTime date;
                try {
                    date = this.dteInvoice.SelectedDate;
                }
                catch {
                    date = DateTime.Now;
                }
                DateTime selectedDate = date;
                try {
                    selectedCurrency = currency.SelectCurrency(selectedValue, selectedDate);
                }
                catch (SupplyTrackValidationException SupplyTrackException) {
                    lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                }
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(LoginInfo);
                TipoCambio tipoCambio = tipoCambioBLL.SelectExchangeRate(DateTime.Today);
                txtCurrencyChange.Text = tipoCambio.TipoDeCambio.ToString();
                if (tipoCambio.Current == null || (bool)!tipoCambio.Current) {
                    imgWarningCurrency.Visible = true;
                }
                else {
                    imgWarningCurrency.Visible = false;
                }
                txtCurrencyFactor.Text = selectedCurrency.Factor.ToString();
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar el Banco seleccionado.
        /// </summary>
        protected void btnValidateBank_Click(object sender, EventArgs e) {
            try {
                string selectedValue = Request.Params[postEventArgumentID].Trim();
                if (selectedValue != string.Empty) {
                    ListItem bank = cmbBank.Items.FindByValue(selectedValue);
                    if (bank == null) {
                        cmbBank.Items.Clear();
                        Fill_Banks();
                        bank = cmbBank.Items.FindByValue(selectedValue);
                    }
                    if (bank != null) {
                        cmbBank.SelectedValue = bank.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar el Incoterm seleccionado.
        /// </summary>
        protected void btnValidateIncoterm_Click(object sender, EventArgs e) {
            try {
                string selectedValue = Request.Params[postEventArgumentID].Trim();
                if (selectedValue != string.Empty) {
                    ListItem incoterm = cmbIncoterm.Items.FindByValue(selectedValue);
                    if (incoterm == null) {
                        cmbIncoterm.Items.Clear();
                        Fill_Incoterms();
                        incoterm = cmbIncoterm.Items.FindByValue(selectedValue);
                    }
                    if (incoterm != null) {
                        cmbIncoterm.SelectedValue = incoterm.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar la Observación seleccionada.
        /// </summary>
        protected void btnValidateObservations_Click(object sender, EventArgs e) {
            try {
                string selectedValue = Request.Params[postEventArgumentID].Trim();
                if (selectedValue != string.Empty) {
                    LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                    CatObservationBLL observations = new CatObservationBLL(LoginInfo);
                    CatObservation selectedObservation = new CatObservation();
                    try {
                        selectedObservation = observations.Select(int.Parse(selectedValue));
                    }
                    catch (SupplyTrackValidationException SupplyTrackException) {
                        lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                    }
                    txtObservations.Text = selectedObservation.Description;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar las condiciones de pago seleccionadas.
        /// </summary>
        protected void btnValidatePayment_Click(object sender, EventArgs e) {
            try {
                string selectedValue = Request.Params[postEventArgumentID].Trim();
                if (selectedValue != string.Empty) {
                    ListItem payment = cmbPaymentTerms.Items.FindByValue(selectedValue);
                    if (payment == null) {
                        cmbPaymentTerms.Items.Clear();
                        Fill_PaymentTerms();
                        payment = cmbPaymentTerms.Items.FindByValue(selectedValue);
                    }
                    if (payment != null) {
                        cmbPaymentTerms.SelectedValue = payment.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar el contrato seleccionado.
        /// </summary>
        protected void btnValidateContract_Click(object sender, EventArgs e) {
            try {
                string selectedValue = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty) && Request.Params[postEventArgumentID] != "Details")
                    selectedValue = Request.Params[postEventArgumentID].Trim();
                else
                    selectedValue = txtContract.Text;
                if (selectedValue != string.Empty) {
                    LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                    ContratoBLL contractBLL = new ContratoBLL(LoginInfo);
                    ContratoFinder contratoFinder = new ContratoFinder();
                    if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty) && Request.Params[postEventArgumentID] != "Details")
                        contratoFinder.IdContrato = int.Parse(selectedValue);
                    else
                        contratoFinder.Numero = selectedValue;
                    IList<SupplyTrack.Objects.Contrato> contract = new List<SupplyTrack.Objects.Contrato>();
                    try {
                        contract = contractBLL.Select(contratoFinder);
                    }
                    catch (SupplyTrackValidationException SupplyTrackException) {
                        lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                    }
                    if (contract.Count == 1) {
                        txtContract.Text = contract[0].Numero;
                        IList<SupplyTrack.Objects.User> lstUser = new List<SupplyTrack.Objects.User>();
                        UserFinder finder = new UserFinder();
                        UserBLL userBLL = new UserBLL(LoginInfo);
                        if (string.IsNullOrEmpty(contract[0].Comprador)) {
                            lblHeaderMessages.Text += (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("PurchaserNotFound");
                            txtAutoCompBuyer.Clear();
                        }
                        else {
                            finder.Login = contract[0].Comprador;
                            lstUser = userBLL.SelectByLogin(finder);
                            if (lstUser.Count > 0) {
                                txtAutoCompBuyer.valueID = lstUser[0].Login;
                                txtAutoCompBuyer.Text = lstUser[0].Name;
                            }
                        }
                        if (cmbIncoterm.Items.FindByValue(contract[0].IdIncoterm.ToString()) != null) {
                            cmbIncoterm.SelectedValue = contract[0].IdIncoterm.ToString();
                        }
                        else {
                            lblHeaderMessages.Text += (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("IncotermNotFound");
                            cmbIncoterm.SelectedValue = "-1";
                        }
                        if (cmbCurrency.Items.FindByValue(contract[0].IdMoneda.ToString()) != null) {
                            cmbCurrency.SelectedValue = contract[0].IdMoneda.ToString();
                        }
                        else {
                            lblHeaderMessages.Text += (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("CurrencyNotFound");
                            cmbCurrency.SelectedValue = "-1";
                        }
                        if (cmbPaymentTerms.Items.FindByValue(contract[0].IdFormaPago.ToString()) != null) {
                            cmbPaymentTerms.SelectedValue = contract[0].IdFormaPago.ToString();
                        }
                        else {
                            lblHeaderMessages.Text += (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("PaymentTermsNotFound");
                            cmbPaymentTerms.SelectedValue = "-1";
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar la Orden de Compra seleccionada.
        /// </summary>
        protected void btnValidateOrder_Click(object sender, EventArgs e) {
            try {
                lblHeaderMessages.Text = lblHeaderMessagesInvoiceData.Text = lblExceptions.Text = string.Empty;
                string selectedValue = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty) && Request.Params[postEventArgumentID] != "Details")
                    selectedValue = Request.Params[postEventArgumentID].Trim();
                LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                OrdenCompra order = null;
                if (selectedValue != string.Empty) {
                    OrdenCompraBLL orderBLL = new OrdenCompraBLL(LoginInfo);
                    try {
                        order = orderBLL.Select(int.Parse(selectedValue));
                    }
                    catch (SupplyTrackValidationException SupplyTrackException) {
                        lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                    }
                }
                else if (!this.txtOrder.Text.Equals(string.Empty)) {
                    FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(LoginInfo);
                    try {
                        order = !this.hdnSupplierId.Value.Equals(string.Empty) ? invoiceBLL.SelectOrder(int.Parse(this.hdnSupplierId.Value), this.txtOrder.Text) : invoiceBLL.SelectOrder(this.txtOrder.Text);
                    }
                    catch (SupplyTrackValidationException SupplyTrackException) {
                        lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                    }
                }
                if (order != null) {
                    hdnSupplierLocationId.Value = order.IdUbicacionProveedor.ToString();
                    btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());
                    hdnCustomerLocationId.Value = order.IdUbicacionCompania.ToString();
                    btnValidateCustomerLocation_Click1(this, new EventArgs());
                    if (cmbIncoterm.Items.FindByValue(order.IdIncoterm.ToString()) != null)
                        cmbIncoterm.SelectedValue = order.IdIncoterm.ToString();
                    else
                        cmbIncoterm.SelectedValue = "-1";
                    if (cmbPaymentTerms.Items.FindByValue(order.IdFormaPago.ToString()) != null) {
                        cmbPaymentTerms.SelectedValue = order.IdFormaPago.ToString();
                        cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
                    }
                    else
                        cmbPaymentTerms.SelectedValue = "-1";
                    //Moneda
                    if (cmbCurrency.Items.FindByValue(order.IdMoneda.ToString()) != null)
                        cmbCurrency.SelectedValue = order.IdMoneda.ToString();
                    else
                        cmbCurrency.SelectedValue = "-1";
                    hdnDestinationLocationId.Value = order.IdUbicacion.ToString();
                    this.txtOrder.Text = order.NumeroOrden;
                    if(!ckbSameAsCustomer.Checked)
                        btnValidateDestination_Click1(this, new EventArgs());
                    cmbCurrency_SelectedIndexChanged(this, new EventArgs());
                    IList<SupplyTrack.Objects.User> lstUser = new List<SupplyTrack.Objects.User>();
                    UserFinder finder = new UserFinder();
                    UserBLL userBLL = new UserBLL(LoginInfo);
                    if (string.IsNullOrEmpty(order.Login)) {
                        lblExceptions.Text = lblHeaderMessages.Text = LocRM.GetString("PurchaserNotFound");
                        txtAutoCompBuyer.Clear();
                    }
                    else {
                        finder.Login = order.Login;
                        lstUser = userBLL.SelectByLogin(finder);
                        if (lstUser.Count > 0) {
                            txtAutoCompBuyer.valueID = lstUser[0].Login;
                            txtAutoCompBuyer.Text = lstUser[0].Name;
                        }
                    }
                    Session["tmpOpenOrders"] = int.Parse(hdnOrderId.Value = order.IdOrden.ToString());
                }
                else {
                    lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = LocRM.GetString("OrderNotFound");
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar el Proveedor seleccionado.
        /// </summary>
        protected void btnValidateSupplierLocation_Click(object sender, EventArgs e) {
            try {
                LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                if (Session["tmpIdSupplier"] != null)
                    Session.Remove("tmpIdSupplier");
                UbicacionBLL ubicationBLL = new UbicacionBLL(LoginInfo);
                UbicacionFinder ubicationFinder = new UbicacionFinder();
                IList<Ubicacion> supplierLocations = new List<Ubicacion>();
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty && Request.Params[postEventArgumentID] != "Details" && Request.Params[postEventSourceID].Contains("btnValidateSupplierLocation")) {
                    ubicationFinder.IdUbicacion = int.Parse(Request.Params[postEventArgumentID].Trim().Split(',')[0]);
                    supplierLocations = ubicationBLL.Select(ubicationFinder);
                }
                else {
                    string[] hdnValues = hdnSupplierLocationId.Value.Split(',');
                    if (hdnSupplierLocationId.Value.Trim() != "" && (Request.Params[postEventArgumentID] == null || Request.Params[postEventArgumentID] == string.Empty || hdnValues.Length == 1)) {
                        ubicationFinder.IdUbicacion = int.Parse(hdnValues[0]);
                        supplierLocations = ubicationBLL.Select(ubicationFinder);
                    }
                    else {
                        FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(LoginInfo);
                        int tmpIdInvoice = int.Parse(hdnInvoiceId.Value == string.Empty ? "-1" : hdnInvoiceId.Value);
                        string tipoEntidad = Session["Tipo"].ToString();
                        if ((!SCM && tipoEntidad == "P") || (SCM && tipoEntidad == "T")) {
                            ubicationFinder.Login = LoginInfo.Login;
                            ubicationFinder.IdCompany = LoginInfo.IdCompany;
                            ubicationFinder.TipoEntidad = tipoEntidad;
                            supplierLocations = invoiceBLL.SelectSupplierLocations(ubicationFinder);
                        }
                        else
                            supplierLocations = invoiceBLL.SelectSupplier(tmpIdInvoice, int.Parse(hdnCustomerId.Value), txtSupplierLocation.Text.Trim(), SCM);
                    }
                }
                if (supplierLocations.Count == 1) {
                    lblExceptions.Text = string.Empty;
                    Show_Supplier(supplierLocations[0]);
                    if (hdnSupplierId.Value.Trim() != string.Empty)
                        Session.Add("tmpIdSupplier", int.Parse(hdnSupplierId.Value));
                    if (hdnSupplierLocationId.Value.Trim() != string.Empty)
                        Session.Add("tmpIdLocationSupplier", int.Parse(hdnSupplierLocationId.Value));
                    lblMessages.Text = string.Empty;
                }
                else if (supplierLocations.Count > 0) {
                    lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                }
                else {
                    lblMessages.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + txtSupplierLocation.Text;
                    txtSupplierLocation.Text = this.hdnSupplierLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar el Cliente seleccionado.
        /// </summary>
        protected void btnValidateCustomerLocation_Click1(object sender, EventArgs e) {
            try {
                bool isSCM = false;
                if (SCM) {
                    isSCM = true;
                }
                string selectedValue = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this) && Request.Params[postEventArgumentID] != "Details" && Request.Params[postEventSourceID].Contains("btnValidateCustomerLocation"))
                    selectedValue = Request.Params[postEventArgumentID].Trim();
                else
                    selectedValue = hdnCustomerLocationId.Value;

                if (Session["tmpIdCustomer"] != null)
                    Session.Remove("tmpIdCustomer");
                if (selectedValue != string.Empty || this.txtCustomerLocation.Text.Trim() != string.Empty) {
                    LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                    UbicacionBLL customerBLL = new UbicacionBLL(LoginInfo);
                    if (selectedValue != string.Empty) {
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        ubicacionFinder.IdUbicacion = Convert.ToInt32(selectedValue);
                        IList<Ubicacion> customerLocations = new List<Ubicacion>();
                        try {
                            customerLocations = customerBLL.Select(ubicacionFinder);
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                        }
                        if (customerLocations != null && customerLocations.Count > 0) {
                            if (customerLocations.Count == 1) {
                                lblExceptions.Text = string.Empty;
                                Show_Customer(customerLocations[0]);
                            }
                            else {
                                lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else {
                            lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + this.txtCustomerLocation.Text;
                            txtCustomerLocation.Text = this.hdnCustomerLocationNumber.Value;
                            return;
                        }
                    }
                    else {
                        FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(LoginInfo);
                        IList<Ubicacion> customerLocations = new List<Ubicacion>();
                        int idSupplier = !this.hdnSupplierId.Value.Equals(string.Empty) ? int.Parse(this.hdnSupplierId.Value) : -1;
                        try {
                            customerLocations = invoiceBLL.SelectCustomer(idSupplier, this.txtCustomerLocation.Text, isSCM);
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                        }
                        if (customerLocations.Count == 1)
                            Show_Customer(customerLocations[0]);
                        else {
                            if (customerLocations.Count > 0) {
                                lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                            else {
                                lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + this.txtCustomerLocation.Text;
                                txtCustomerLocation.Text = this.hdnCustomerLocationNumber.Value;
                                return;
                            }
                        }
                    }
                    lblMessages.Text = string.Empty;
                }
                else {
                    lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + this.txtCustomerLocation.Text;
                    txtCustomerLocation.Text = this.hdnCustomerLocationNumber.Value;
                }
                if (!hdnCustomerLocationId.Value.Equals(string.Empty) && !hdnCustomerId.Value.Equals(string.Empty)) {
                    txtSupplierLocation.Enabled = true;
                    btnValidateSupplierLocation.Enabled = true;
                }

                if (!hdnCustomerId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdCustomer", int.Parse(hdnCustomerId.Value));
                if (!hdnCustomerLocationId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdLocationCustomer", int.Parse(hdnCustomerLocationId.Value));
                if (ckbSameAsCustomer.Checked) {
                    this.hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    btnValidateDestination_Click1(ckbSameAsCustomer, e);
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar el Transportista seleccionado
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e) {
            try {
                string selectedValue = string.Empty;
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != "Details" && Request.Params[postEventSourceID].Contains("btnValidateCarrier"))
                    selectedValue = Request.Params[postEventArgumentID].Trim();
                else
                    selectedValue = hdnCarrierLocationId.Value;
                if (selectedValue != string.Empty || this.txtCarrierLocation.Text.Trim() != string.Empty) {
                    LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                    TransportistaBLL carrierBLL = new TransportistaBLL(LoginInfo);
                    if (selectedValue != string.Empty) {
                        Transportista carriers = null;
                        try {
                            carriers = carrierBLL.Select(Convert.ToInt32(selectedValue));
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                        }
                        if (carriers != null) {
                            this.Show_Carrier(carriers);
                        }
                        else {
                            lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + this.txtCarrierLocation.Text;
                            txtCarrierLocation.Text = this.hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    else {
                        EntidadFinder entidadFinder = new EntidadFinder();
                        entidadFinder.NumeroEntidad = txtCarrierLocation.Text.Trim();
                        entidadFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        IList<Transportista> carriers = new List<Transportista>();
                        try {
                            carriers = carrierBLL.Select(entidadFinder);
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                        }
                        if (carriers.Count == 1)
                            Show_Carrier(carriers[0]);
                        else {
                            if (carriers.Count > 0) {
                                lblMessages.Text = Resources.Errors.SeveralTransportSuppliersWithTheSameNumberFound;
                                return;
                            }
                            else {
                                lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + this.txtCarrierLocation.Text;
                                txtCarrierLocation.Text = this.hdnCarrierLocationNumber.Value;
                                return;
                            }
                        }
                    }
                    lblMessages.Text = string.Empty;
                }
                else {
                    lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + this.txtCarrierLocation.Text;
                    txtCarrierLocation.Text = this.hdnCarrierLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        ///Seleccionar que la ubicacion destino sera igual a la ubicacion cliente
        /// </summary>
        protected void ckbSameAsCustomer_CheckedChanged(object sender, EventArgs e) {
            try {
                int idCustomerLocation;
                if (ckbSameAsCustomer.Checked && int.TryParse(hdnCustomerLocationId.Value,out idCustomerLocation) && idCustomerLocation>0) {
                    this.hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    btnValidateDestination_Click1(sender, e);
                }
                this.txtDestinationLocation.Enabled =!ckbSameAsCustomer.Checked;
                this.btnValidateDestination.Enabled = !ckbSameAsCustomer.Checked;
                this.btnSearchDestinationLocation.Disabled = ckbSameAsCustomer.Checked;
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Validar la ubicación Destino seleccionada.
        /// </summary>
        protected void btnValidateDestination_Click1(object sender, EventArgs e) {
            try {
                string selectedValue = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this) && sender != ckbSameAsCustomer && Request.Params[postEventArgumentID] != "Details" && Request.Params[postEventSourceID].Contains("btnValidateDestination"))
                    selectedValue = Request.Params[postEventArgumentID].Trim();
                else
                    selectedValue = hdnDestinationLocationId.Value;
                if (selectedValue != string.Empty || txtDestinationLocation.Text.Trim() != string.Empty) {
                    LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                    UbicacionBLL destinationLocationBLL = new UbicacionBLL(LoginInfo);
                    if (selectedValue != string.Empty) {
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        ubicacionFinder.IdUbicacion = Convert.ToInt32(selectedValue);
                        IList<Ubicacion> destinationLocations = new List<Ubicacion>();
                        try {
                            destinationLocations = destinationLocationBLL.Select(ubicacionFinder);
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                        }
                        if (destinationLocations != null && destinationLocations.Count > 0) {
                            if (destinationLocations.Count == 1)
                                Show_Destination(destinationLocations[0]);
                            else {
                                lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else {
                            lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + this.txtDestinationLocation.Text;
                            txtDestinationLocation.Text = this.hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    else {
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        ubicacionFinder.NumeroUbicacion = txtDestinationLocation.Text.Trim();
                        ubicacionFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        IList<Ubicacion> destinationLocations = new List<Ubicacion>();
                        try {
                            destinationLocations = destinationLocationBLL.Select(ubicacionFinder);
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                        }
                        if (destinationLocations != null && destinationLocations.Count > 0) {
                            if (destinationLocations.Count == 1)
                                Show_Destination(destinationLocations[0]);
                            else {
                                lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else {
                            lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + this.txtDestinationLocation.Text;
                            txtDestinationLocation.Text = this.hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    lblMessages.Text = string.Empty;
                }
                else {
                    lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + this.txtDestinationLocation.Text;
                    txtDestinationLocation.Text = this.hdnDestinationLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Guardar los cambios realizados a la Factura seleccionada.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e) {
            this.save_Invoice();
        }
        /// <summary>
        /// Guardar los cambios realizados a la Factura seleccionada.
        /// </summary>
        protected void save_Invoice() {
            string[] values;
            try {
                if (IsValid && this.Correct_Fields()) {
                    LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                    CultureInfo culture = CultureInfo.CreateSpecificCulture(Thread.CurrentThread.CurrentCulture.Name);
                    #region SupplyTrack
                    FacturaCompra selectedInvoice = new FacturaCompra();
                    FacturaCompraBLL invoice = new FacturaCompraBLL(LoginInfo);
                    selectedInvoice.IdCompania = int.Parse(Session["IdCompania"].ToString());
                    if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" "))
                        selectedInvoice.IdFactura = int.Parse(hdnInvoiceId.Value);
                    if (this.SCM)
                        selectedInvoice.Tipo = 'S';
                    else
                        selectedInvoice.Tipo = ddlInvoiceType.SelectedValue[0];
                    selectedInvoice.NumeroFactura = txtInvoiceNumber.Text;
                    selectedInvoice.Serie = txtSerie.Text;
                    selectedInvoice.NoControl = txtControlNumber.Text;
                    selectedInvoice.FechaFactura = this.dteInvoice.SelectedDate;
                    selectedInvoice.IdMoneda = int.Parse(cmbCurrency.SelectedValue);
                    selectedInvoice.FactorMoneda = decimal.Parse(txtCurrencyFactor.Text);
                    if (!txtCurrencyChange.Text.Equals(string.Empty) && !txtCurrencyChange.Text.Equals(" "))
                        selectedInvoice.TipoCambio = decimal.Parse(txtCurrencyChange.Text);
                    selectedInvoice.IdFormaPago = int.Parse(cmbPaymentTerms.SelectedValue);
                    if (!cmbBank.SelectedValue.Equals(string.Empty) && !cmbBank.SelectedValue.Equals(" "))
                        selectedInvoice.IdBanco = int.Parse(cmbBank.SelectedValue);
                    selectedInvoice.Contrato = txtContract.Text;
                    selectedInvoice.Login = (!string.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !string.IsNullOrEmpty(txtAutoCompBuyer.valueID)) ? txtAutoCompBuyer.valueID : string.Empty;
                    selectedInvoice.IdIncoterm = int.Parse(cmbIncoterm.SelectedValue);
                    selectedInvoice.Observaciones = txtObservations.Text;
                    selectedInvoice.Activo = chkActive.Checked;
                    selectedInvoice.ModoCreacion = 'X';
                    selectedInvoice.ExtraCharges = false;
                    selectedInvoice.IdCliente = int.Parse(hdnCustomerId.Value);
                    selectedInvoice.IdUbicacionCliente = int.Parse(hdnCustomerLocationId.Value);
                    selectedInvoice.IdProveedor = int.Parse(hdnSupplierId.Value);
                    try {
                        selectedInvoice.IdUbicacionProveedor = int.Parse(hdnSupplierLocationId.Value);
                    }
                    catch {
                        values = hdnSupplierLocationId.Value.Split(',');
                        if (values.Length > 0)
                            selectedInvoice.IdUbicacionProveedor = int.Parse(values[0]);
                    }
                    if (!hdnCarrierLocationId.Value.Equals(string.Empty) && !hdnCarrierLocationId.Value.Equals(" "))
                        selectedInvoice.IdTransportista = int.Parse(hdnCarrierLocationId.Value);
                    selectedInvoice.IdEntidadDestino = int.Parse(hdnDestinationId.Value);
                    selectedInvoice.IdUbicacion = int.Parse(hdnDestinationLocationId.Value);
                    selectedInvoice.ValorDolar = decimal.Parse(lblInfoSubtotalUSD.Text);
                    selectedInvoice.Subtotal = decimal.Parse(lblInfoSubTotal.Text);
                    selectedInvoice.Impuestos = decimal.Parse(lblInfoTaxes.Text);
                    selectedInvoice.Anticipos = decimal.Parse(txtAdvances.Text); ;
                    selectedInvoice.Total = decimal.Parse(lblInfoTotalValue.Text);
                    selectedInvoice.Elaboro = Session["Login"].ToString();
                    selectedInvoice.IndicadorEstado = "O";//Open
                    if (hdnInvoiceId.Value.Equals(string.Empty)) {
                        try {
                            int idFactura = invoice.InsertFromCFDI(selectedInvoice);
                            hdnInvoiceId.Value = idFactura.ToString();
                            /*Logica llenar campos del CFDI que no se grababan en la compra.*/
                            InvoiceCFDBLL serviceBLL = new InvoiceCFDBLL(SupplyTrackPage.getLoginInfo());
                            InvoiceCFD invoiceCFD = null;
                            invoiceCFD = serviceBLL.Select(this.IdInvoiceCFD);
                            invoiceCFD.IdInvoice = idFactura;
                            if (Request.QueryString["IdInvoiceCFD"] != null) {
                                InvoiceCFDFinder finderInvoiceCFD = new InvoiceCFDFinder();
                                serviceBLL.UpdateInvoiceCFDDEtailLinkedInvoice(int.Parse(Request.QueryString["IdInvoiceCFD"].ToString()), idFactura);
                                finderInvoiceCFD.IdInvoiceCFD = int.Parse(Request.QueryString["IdInvoiceCFD"].ToString());
                                finderInvoiceCFD.IdIdioma = Session["culture"].ToString().Substring(0, 2);
                                serviceBLL.AddPDFandXMLinPurcharseInvoice(finderInvoiceCFD);
                            }
                            this.IdInvoice = idFactura;
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                            return;
                        }
                    }
                    else {
                        try {
                            invoice.Update(selectedInvoice);
                        }
                        catch (SupplyTrackValidationException SupplyTrackException) {
                            lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                            return;
                        }
                    }
                    #endregion
                    if (!hdnInvoiceId.Value.Equals(string.Empty) && !hdnInvoiceId.Value.Equals(" ")) {
                        Session["tmpIdPurchaseInvoice"] = int.Parse(hdnInvoiceId.Value);
                        Session["tmpCreateOrderSuccess"] = false;
                        Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");
                        Response.Redirect("Pag_CompleteInvoiceCFDI.aspx?IdInvoiceCFD=" + this.IdInvoiceCFD + QueryString);
                    }
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
       ///Evento de grid
       /// </summary>
        protected void grdPurchaseInvoiceItems_RowDataBound(object sender, GridRowEventArgs e) {
            try {
                Script script = new Script();
                switch (e.Row.RowType) {
                    case GridRowType.DataRow:

                        int unit = -1;
                        int idInvoiceDetailCFD = (int)((DataRowView)e.Row.DataItem).Row["IdInvoiceDetailCFD"];
                        int idInvoiceDetail = -1;
                        if (e.Row.Cells[6].Text.Equals("Unknown"))
                            unit = 0;
                        else if (e.Row.Cells[6].Text.Equals("Part"))
                            unit = 1;
                        else if (e.Row.Cells[6].Text.Equals("Service"))
                            unit = 2;
                        idInvoiceDetail = unit == 1 ? (int)((DataRowView)e.Row.DataItem).Row["IdInvoiceDetail"] : (int)((DataRowView)e.Row.DataItem).Row["IdInvoiceDetailService"];
                        (e.Row.Cells[11].FindControl("btnOrder") as Button).Visible = false;
                        (e.Row.Cells[11].FindControl("lnkOrder") as HtmlInputButton).Visible = false;
                        (e.Row.Cells[11].FindControl("btnSearchOrderDetail") as HtmlInputButton).Disabled = false;
                        (e.Row.Cells[11].FindControl("btnSearchOrderServiceDetail") as HtmlInputButton).Visible = false;
                        (e.Row.Cells[11].FindControl("btnDeleteOrder") as Button).Visible = false;
                        (e.Row.Cells[12].FindControl("btnRelease") as Button).Visible = false;
                        (e.Row.Cells[12].FindControl("lnkRelease") as HtmlInputButton).Visible = false;
                        (e.Row.Cells[12].FindControl("btnSearchRelease") as HtmlInputButton).Visible = false;
                        (e.Row.Cells[12].FindControl("btnDeleteRelease") as Button).Visible = false;
                        (e.Row.Cells[13].FindControl("lnkMaxMinEvent") as HtmlInputButton).Visible = false;
                        (e.Row.Cells[13].FindControl("btnMaxMinEvent") as Button).Visible = false;
                        (e.Row.Cells[13].FindControl("btnSearchMaxMinEvent") as HtmlInputButton).Visible = false;
                        (e.Row.Cells[13].FindControl("btnDeleteMaxMinEvent") as Button).Visible = false;
                        (e.Row.Cells[14].FindControl("btnEdit2") as HtmlInputButton).Attributes.Add("OnClick", "OpenWindowCompleteDetail2" + e.Row.RowIndex + "()");
                        if (unit == 0) {
                            #region Unknown
                            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSelectPart" + e.Row.RowIndex))
                                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSelectPart" + e.Row.RowIndex,
                                    script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowSelectPart" + e.Row.RowIndex, "Pop_SearchParts.aspx",
                                    this.btnSelectPart.ClientID, this.txtInvoiceNumber.ClientID, this.hdnSupplierId.ClientID,
                                    LocRM.GetString("NeedSupplierFirst"),
                                    "&IdInvoice=" + hdnInvoiceId.Value + "&IdDetailCFD=" + idInvoiceDetailCFD + "&IdProveedor =" + hdnSupplierId.Value + "& WithCustomerSupplier = True & IncludeUMPToUMCFactor = True", 800, 550), true);
                            (e.Row.Cells[grdPurchaseInvoiceItems.Columns.GetColumnIndexByDataField("Part")].FindControl("lnkPart") as HtmlInputButton).Value = Resources.SupplyTrack.Select;
                            (e.Row.Cells[grdPurchaseInvoiceItems.Columns.GetColumnIndexByDataField("Part")].FindControl("lnkPart") as HtmlInputButton).Attributes.Add("onclick", "OpenWindowSelectPart" + e.Row.RowIndex + "()");

                            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowCompleteDetail2" + e.Row.RowIndex))
                                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowCompleteDetail2" + e.Row.RowIndex,
                                    script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowCompleteDetail2" + e.Row.RowIndex, "Pop_SearchParts.aspx",
                                    this.btnSelectEdit.ClientID, this.txtInvoiceNumber.ClientID, this.hdnInvoiceId.ClientID,
                                    Resources.SupplyTrack.SaveInvoiceFirst,
                                    "&IdInvoice=" + hdnInvoiceId.Value + "&IdDetailCFD=" + idInvoiceDetailCFD + "&IdProveedor =" + hdnSupplierId.Value + "& WithCustomerSupplier = True & IncludeUMPToUMCFactor = True", 800, 550), true);
                            (e.Row.Cells[14].FindControl("imgWarningEdit") as Image).Visible = true;
                            #endregion
                        }
                        else {
                            string part = ((DataRowView)e.Row.DataItem).Row["Part"].ToString();
                            (e.Row.Cells[grdPurchaseInvoiceItems.Columns.GetColumnIndexByDataField("Part")].FindControl("imgWarningPart") as Image).Visible = false;
                            string partHref = "../../Formas/Partes.aspx?NumeroParte=" + ((DataRowView)e.Row.DataItem).Row["Part"];
                            (e.Row.Cells[grdPurchaseInvoiceItems.Columns.GetColumnIndexByDataField("Part")].FindControl("lnkPart") as HtmlInputButton).Attributes.Add("onclick", "OpenPart('" + partHref + "')");

                            if (!this.ClientScript.IsClientScriptBlockRegistered(this.GetType(), "OpenWindowCompleteDetail2" + e.Row.RowIndex)) {
                                if (unit == 1) {
                                    string queryString = "&IdInvoice=" + hdnInvoiceId.Value + "&IdDetailCFD=" + idInvoiceDetailCFD;
                                    if (idInvoiceDetail > 0)
                                        queryString += "&Update=1";
                                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowCompleteDetail2" + e.Row.RowIndex,
                                        script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowCompleteDetail2" + e.Row.RowIndex, "Pop_AddEditInvoiceItem.aspx",
                                        this.btnSelectEdit.ClientID, this.txtInvoiceNumber.ClientID, this.hdnInvoiceId.ClientID,
                                        Resources.SupplyTrack.SaveInvoiceFirst, queryString, 800, 550), true);
                                }
                                else {
                                    string queryString = "&IdInvoice=" + hdnInvoiceId.Value + "&IdDetailCFD=" + idInvoiceDetailCFD;
                                    if (idInvoiceDetail > 0)
                                        queryString += "&Update=1";
                                    else
                                        (e.Row.Cells[14].FindControl("imgWarningEdit") as Image).Visible = true;
                                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowCompleteDetail2" + e.Row.RowIndex,
                                        script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowCompleteDetail2" + e.Row.RowIndex, "Pop_ServiceDetailManually.aspx",
                                        this.btnSelectEdit.ClientID, this.txtInvoiceNumber.ClientID, this.hdnInvoiceId.ClientID,
                                        Resources.SupplyTrack.SaveInvoiceFirst, queryString, 800, 550), true);
                                }
                            }

                            List<InvoiceXPurchaseOrder> lstOrders = (List<InvoiceXPurchaseOrder>)((DataRowView)e.Row.DataItem).Row["lstOrders"];
                            int countMaxMinEvents = lstOrders.Where(r => r.IdMaxMinEvent > 0).Count();
                            int countReleases = lstOrders.Where(r => r.IdReleaseDetail > 0).Count();
                            int idOrder = -1;
                            int idOrderDetail = -1;
                            if (lstOrders.Count > 0) {
                                if (lstOrders.Count == 1) {
                                    (e.Row.Cells[11].FindControl("lnkOrder") as HtmlInputButton).Value = lstOrders[0].OrderNumber;
                                    string orderHref = "../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + lstOrders[0].IdOrder.ToString();
                                    (e.Row.Cells[11].FindControl("lnkOrder") as HtmlInputButton).Attributes.Add("onclick", "OpenPart('" + orderHref + "')");
                                    (e.Row.Cells[11].FindControl("lnkOrder") as HtmlInputButton).Visible = true;
                                    idOrderDetail = lstOrders[0].IdOrderDetail;
                                    idOrder = lstOrders[0].IdOrder;
                                }
                                else if (lstOrders.Count > 1) {
                                    Button btn = (e.Row.Cells[11].FindControl("btnOrder") as Button);
                                    Panel pnl = (e.Row.Cells[11].FindControl("pnlOrder") as Panel);
                                    GridView grd = (e.Row.Cells[11].FindControl("grdOrder") as GridView);
                                    btn.Attributes.Add("onmouseover", "cambia_hover(" + btn.ClientID + "," + pnl.ClientID + ")");
                                    grd.DataSource = lstOrders;
                                    grd.DataBind();
                                    (e.Row.Cells[11].FindControl("btnOrder") as Button).Visible = true;
                                    (e.Row.Cells[11].FindControl("imgWarningOrder") as Image).Visible = false;
                                }
                                if (unit == 1) {
                                    var lstReleases = lstOrders.Where(r => r.IdReleaseDetail > 0);
                                    if (countReleases == 1) {
                                        (e.Row.Cells[12].FindControl("lnkRelease") as HtmlInputButton).Value = lstReleases.ToList()[0].ReleaseNumber;
                                        string releaseHref = "Pag_AddRelease.aspx?Tipo= P&PopUp=1&IdRelease=" + lstReleases.ToList()[0].IdRelease.ToString();
                                        (e.Row.Cells[12].FindControl("lnkRelease") as HtmlInputButton).Attributes.Add("onclick", "OpenPart('" + releaseHref + "')");
                                        (e.Row.Cells[12].FindControl("lnkRelease") as HtmlInputButton).Visible = true;
                                    }
                                    else if (countReleases > 1) {
                                        Button btn = (e.Row.Cells[12].FindControl("btnRelease") as Button);
                                        Panel pnl = (e.Row.Cells[12].FindControl("pnlRelease") as Panel);
                                        GridView grd = (e.Row.Cells[12].FindControl("grdRelease") as GridView);
                                        btn.Attributes.Add("onmouseover", "cambia_hover(" + btn.ClientID + "," + pnl.ClientID + ")");
                                        grd.DataSource = lstReleases.ToList(); ;
                                        grd.DataBind();
                                        (e.Row.Cells[12].FindControl("btnRelease") as Button).Visible = true;
                                    }
                                    var lsMaxMinEvents = lstOrders.Where(r => r.IdMaxMinEvent > 0);
                                    if (countMaxMinEvents == 1) {
                                        (e.Row.Cells[13].FindControl("lnkMaxMinEvent") as HtmlInputButton).Value = lsMaxMinEvents.ToList()[0].IdMaxMinEvent.ToString();
                                        string maxMinEventHref = "Pag_MaxMinConfirmation.aspx?Id= " + lsMaxMinEvents.ToList()[0].IdMaxMinEvent.ToString() + "&MasterType=pop";
                                        (e.Row.Cells[13].FindControl("lnkMaxMinEvent") as HtmlInputButton).Attributes.Add("onclick", "OpenPart('" + maxMinEventHref + "')");
                                        (e.Row.Cells[13].FindControl("lnkMaxMinEvent") as HtmlInputButton).Visible = true;
                                    }
                                    else if (countMaxMinEvents > 1) {
                                        Button btn = (e.Row.Cells[13].FindControl("btnMaxMinEvent") as Button);
                                        Panel pnl = (e.Row.Cells[13].FindControl("pnlRelease") as Panel);
                                        GridView grd = (e.Row.Cells[13].FindControl("grdMaxMinEvent") as GridView);
                                        btn.Attributes.Add("onmouseover", "cambia_hover(" + btn.ClientID + "," + pnl.ClientID + ")");
                                        grd.DataSource = lsMaxMinEvents.ToList();
                                        grd.DataBind();
                                        (e.Row.Cells[13].FindControl("btnMaxMinEvent") as Button).Visible = true;
                                    }
                                }

                            }
                            if (unit == 1 && countReleases == 0 && countMaxMinEvents == 0) {
                                (e.Row.Cells[12].FindControl("btnSearchRelease") as HtmlInputButton).Visible = true;
                                (e.Row.Cells[13].FindControl("btnSearchMaxMinEvent") as HtmlInputButton).Visible = true;
                            }
                            if (countReleases > 0)
                                (e.Row.Cells[12].FindControl("btnDeleteRelease") as Button).Visible = true;
                            if (countMaxMinEvents > 0)
                                (e.Row.Cells[13].FindControl("btnDeleteMaxMinEvent") as Button).Visible = true;
                            HtmlInputButton btnSearchOrder;
                            if (unit == 1) {
                                btnSearchOrder = (HtmlInputButton)(e.Row.Cells[11].FindControl("btnSearchOrderDetail"));
                                if (idOrder < 1) {
                                    (e.Row.Cells[11].FindControl("btnSearchOrderDetail") as HtmlInputButton).Disabled = false;
                                    (e.Row.Cells[11].FindControl("btnSearchOrderDetail") as HtmlInputButton).Visible = true;
                                }
                                else {
                                    (e.Row.Cells[11].FindControl("btnDeleteOrder") as Button).Visible = true;
                                }
                            }
                            else {
                                btnSearchOrder = ((HtmlInputButton)e.Row.Cells[11].FindControl("btnSearchOrderServiceDetail"));
                                if (idOrder < 1) {
                                    (e.Row.Cells[11].FindControl("btnSearchOrderServiceDetail") as HtmlInputButton).Visible = true;
                                    if (idInvoiceDetailCFD > 0)
                                        (e.Row.Cells[11].FindControl("btnSearchOrderServiceDetail") as HtmlInputButton).Disabled = false;
                                }
                                else {
                                    (e.Row.Cells[11].FindControl("btnDeleteOrder") as Button).Visible = true;
                                }
                            }
                            btnSearchOrder.Attributes.Add("OnClick", "OpenWindowSelectOrder" + e.Row.RowIndex + "()");
                            string orderQueryString = "&Open=true&Type=P&PartType=" + unit.ToString() +
                                                 "&Service=" + (unit == 2).ToString() +
                                                 "&IdCompany=" + getLoginInfo().IdCompany.ToString() +
                                                 "&PartNumber=" + part +
                                                 "&IdSupplier=" + hdnSupplierId.Value + "&WithPendingQuantity=true";
                            if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSelectOrder" + e.Row.RowIndex))
                                this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSelectOrder" + e.Row.RowIndex,
                                    script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowSelectOrder" + e.Row.RowIndex, "Pop_SearchOrderDetails.aspx",
                                    btnSearchOrder.ClientID, this.txtOrder.ClientID, this.hdnSupplierId.ClientID,
                                    LocRM.GetString("NeedSupplierFirst"),
                                    orderQueryString, 800, 550), true);
                            if (unit == 1) {
                                (e.Row.Cells[12].FindControl("btnSearchRelease") as HtmlInputButton).Attributes.Add("OnClick", "OpenWindowSelectRelease" + e.Row.RowIndex + "()");
                                string queryStringSearch = "&Type=P&NotRelated=true&PartNumber=" + part + "&IdDestinationLocation=" + int.Parse(hdnDestinationLocationId.Value);
                                if (idOrder > 0)
                                    queryStringSearch += "&IdOrderDetail=" + idOrderDetail.ToString();
                                if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSelectRelease" + e.Row.RowIndex))
                                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSelectRelease" + e.Row.RowIndex,
                                        script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowSelectRelease" + e.Row.RowIndex, "Pop_SearchReleaseDetails.aspx",
                                        this.btnSelectRelease.ClientID, string.Empty, this.hdnSupplierId.ClientID,
                                        LocRM.GetString("NeedSupplierFirst"),
                                        queryStringSearch, 800, 550), true);
                                (e.Row.Cells[13].FindControl("btnSearchMaxMinEvent") as HtmlInputButton).Attributes.Add("OnClick", "OpenWindowSelectMaxMinEvent" + e.Row.RowIndex + "()");
                                queryStringSearch = "&Type=P&NotRelated=true&PartNumber=" + part + "&IdDestinationLocation=" + hdnDestinationLocationId.Value + "&PendingQuantity=true";
                                if (idOrderDetail > 0)
                                    queryStringSearch += "&IdOrderDetail=" + idOrderDetail.ToString();
                                if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSelectMaxMinEvent" + e.Row.RowIndex))
                                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSelectMaxMinEvent" + e.Row.RowIndex,
                                        script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowSelectMaxMinEvent" + e.Row.RowIndex, "Pop_SearchMaxMinEvents.aspx",
                                        this.btnSelectMaxMinEvent.ClientID, string.Empty, this.hdnSupplierId.ClientID, LocRM.GetString("NeedSupplierFirst"),
                                        queryStringSearch, 850, 550), true);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdRelease_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    InvoiceXPurchaseOrder relatedDocuments = e.Row.DataItem as InvoiceXPurchaseOrder;
                    ReleaseBLL releaseBLL = new ReleaseBLL(getLoginInfo());
                    Release release = releaseBLL.Select(relatedDocuments.IdRelease);
                    if (release.IdRelease > 0)
                        (e.Row.FindControl("lkbRelease") as LinkButton).OnClientClick = "window.open('Pag_AddRelease.aspx?PopUp=1&Tipo=" + release.Type + "&IdRelease=" + release.IdRelease.ToString() + "','Release','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350');return false;";
                    else
                        (e.Row.FindControl("lkbRelease") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdMaxMinEvent_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    InvoiceXPurchaseOrder relatedDocuments = e.Row.DataItem as InvoiceXPurchaseOrder;
                    MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(getLoginInfo());
                    MaxMinEvent maxMinEvent = maxMinEventBLL.Select(relatedDocuments.IdMaxMinEvent);
                    if (maxMinEvent.IdMaxMinEvent > 0) {
                        (e.Row.FindControl("lkbMaxMinEvent") as LinkButton).OnClientClick = "window.open('Pag_MaxMinConfirmation.aspx?Id=" + maxMinEvent.IdMaxMinEvent + "&MasterType=pop','Release','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350');return false;";
                    }
                    else
                        (e.Row.FindControl("lkbMaxMinEvent") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdOrder_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    InvoiceXPurchaseOrder relatedDocuments = e.Row.DataItem as InvoiceXPurchaseOrder;
                    OrdenBLL orderBLL = new OrdenBLL(getLoginInfo());
                    Orden order = orderBLL.Select(relatedDocuments.IdOrder);
                    if (order.IdOrden > 0)
                        (e.Row.FindControl("lkbOrder") as LinkButton).OnClientClick = "window.open('../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + order.IdOrden.ToString() + "','MyPopUp','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=600');return false;";
                    else
                        (e.Row.FindControl("lkbOrder") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Evento de grid
        /// </summary>
        protected void grdServiceOrder_RowDataBound(object sender, GridViewRowEventArgs e) {
            try {
                if (e.Row.RowType == DataControlRowType.DataRow) {
                    InvoiceXPurchaseOrder relatedDocuments = e.Row.DataItem as InvoiceXPurchaseOrder;
                    OrdenBLL orderBLL = new OrdenBLL(getLoginInfo());
                    Orden order = orderBLL.Select(relatedDocuments.IdOrder);
                    if (order.IdOrden > 0)
                        (e.Row.FindControl("lkbOrder") as LinkButton).OnClientClick = "window.open('../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + order.IdOrden.ToString() + "','MyPopUp','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=600');return false;";
                    else
                        (e.Row.FindControl("lkbOrder") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Remover la Ubicación del Proveedor.
        /// </summary>
        protected void btnDeletesupplier_Click(object sender, EventArgs e) {
            try {
                this.Show_Supplier(null);
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Cargar información de la Condición de pago seleccionada.
        /// </summary>
        protected void cmbPaymentTerms_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                CatPaymentConditionBLL paymentTerms = new CatPaymentConditionBLL(LoginInfo);
                CatalogFinder paymentTermsFinder = new CatalogFinder();
                paymentTermsFinder.Culture = Session["culture"].ToString();
                paymentTermsFinder.IdCatalog = int.Parse(cmbPaymentTerms.SelectedValue);
                IList<CatPaymentCondition> paymentTerm = new List<CatPaymentCondition>();
                try {
                    paymentTerm = paymentTerms.Select(paymentTermsFinder);
                }
                catch (SupplyTrackValidationException SupplyTrackException) {
                    lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
                }
                lblPaymentTermsDescription.Text = paymentTerm[0].RequiredQuantity + " " + paymentTerm[0].PeriodDescription;
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Actualizar el Total en US dólares al cambiar la fecha.
        /// </summary>
        protected void dteInvoice_DateChanged1(object sender, EventArgs e) {
            try {
                Session["tmpInvoiceDate"] = DateTime.Parse(txtInvoiceDate.Text);
                LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(LoginInfo);
                txtCurrencyChange.Text = tipoCambioBLL.SelectExchangeRate(DateTime.Now).TipoDeCambio.ToString();
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        /// <summary>
        /// Recargar los datos obtenidos al cambiar de idioma.
        /// </summary>
        protected void btnReload_Click(object sender, EventArgs e) {
            try {
                if (this.hdnInvoiceId.Value != string.Empty) {
                    this.Fill_Currencies();
                    this.Fill_Incoterms();
                    this.Fill_Banks();
                    this.Fill_PaymentTerms();
                    this.Fill_Invoice(int.Parse(this.hdnInvoiceId.Value));
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }

        /// <summary>
        /// Regresa la descripcion del tipo de factura del ERP basandose en su ID
        /// </summary>
        /// <param name="idInvoiceERPType"></param>
        /// <returns></returns>
        private string getInvoiceERPTypeText(int idInvoiceERPType) {
            if (idInvoiceERPType > 0) {
                LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
                CatInvoiceERPTypeBLL invoiceERPTypeBLL = new CatInvoiceERPTypeBLL(LoginInfo);
                CatInvoiceERPTypeFinder finder = new CatInvoiceERPTypeFinder() {
                    Culture = LoginInfo.Culture,
                    IdCompany = LoginInfo.IdCompany,
                    IdInvoiceERPType = idInvoiceERPType
                };
                IList<CatInvoiceERPType> lstTypes = invoiceERPTypeBLL.Select(finder);
                if (lstTypes.Count > 0)
                    return lstTypes[0].Description;
            }
            return string.Empty;
        }

        private void loadFromCFDI(InvoiceCFD invoiceCFD) {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            EntidadFinder finder = new EntidadFinder();
            EntidadBLL entityBLL = new EntidadBLL(LoginInfo);
            IList<Entidad> entities;
            ProveedorBLL proveedorBLL = new ProveedorBLL(LoginInfo);
            finder.RFC = invoiceCFD.Supplier;
            finder.Type = "P";

            entities = entityBLL.SelectEntityByRFC(finder);
            if (entities.Count > 0) {
                this.hdnSupplierId.Value = entities[0].IdEntidad.ToString();
            }
            txtInvoiceNumber.Text = invoiceCFD.InvoiceNumber;
            txtSerie.Text = invoiceCFD.Serie;
            hdnDateInvoice.Value = txtInvoiceDate.Text = invoiceCFD.Date.Value.ToShortDateString();
            this.dteInvoice.SelectedDate = invoiceCFD.Date.Value;

            lblInfoTotalValue.Text = invoiceCFD.Total.ToString();
            lblInfoSubTotal.Text = invoiceCFD.SubTotal.ToString();

            this.cmbCurrency.SelectedIndex = this.cmbCurrency.Items.IndexOf(this.cmbCurrency.Items.FindByText(Session["culture"].ToString().StartsWith("en") ? "MEXICAN PESO" : "PESO MEXICANO"));
            this.cmbCurrency.Enabled = false;
            this.btnOpenSearchCurrency.Disabled = true;
            Ubicacion supplier;
            int idSupplier = proveedorBLL.GetSupplierIdFromRFC(invoiceCFD.Supplier);
            if (idSupplier > 0) {
                supplier = proveedorBLL.GetDefaultLocation(idSupplier);
                if (supplier != null) {
                    this.Show_Supplier(supplier);
                }
            }
            cmbCurrency_SelectedIndexChanged(this, new EventArgs());
        }

        private void loadDetails() {
            InvoiceDetailCFDBLL invoiceDetailBLL = new InvoiceDetailCFDBLL(SupplyTrackPage.getLoginInfo());
            InvoiceDetailCFDFinder invoiceDetailFinder = new InvoiceDetailCFDFinder();
            IList<InvoiceDetailCFD> details;
            if (IdInvoice > 0) {
                invoiceDetailFinder.IdInvoiceCFD = this.IdInvoiceCFD;
                details = invoiceDetailBLL.Select(invoiceDetailFinder);
                if (details.Count > 0) {
                    SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(this.grdPurchaseInvoiceItems, details, SupplyTrackPage.getLoginInfo().Culture);
                }
            }
        }

        protected void btnSelectOrder_Click(object sender, EventArgs e) {
            try {
                lblExceptions.Text = lblHeaderMessages.Text = lblHeaderMessagesInvoiceData.Text = string.Empty;
                string selectedValue = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty) && Request.Params[postEventArgumentID] != "Details")
                    selectedValue = Request.Params[postEventArgumentID].Trim();
                SupplyTrackSearchOrderItem control = new SupplyTrackSearchOrderItem();
                control.FilterParameters["IdOrden"] = int.Parse(selectedValue);
                string queryStrings = "IdOrden=" + selectedValue.ToString();

                string script0 = "window.open('./Pop_SearchOrderDetails.aspx?Type=" + 'P' + "&controlClientId=" + this.btnSelectDetail.ClientID + (queryStrings != string.Empty ? "&" + queryStrings : string.Empty) + "', 'searchOrderDetails', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');";
                ClientScript.RegisterStartupScript(this.GetType(), "newWindow", script0, true);

            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }

        protected void btnSelectDetail_Click(object sender, EventArgs e) {
            try {
                lblExceptions.Text = lblHeaderMessages.Text = lblHeaderMessagesInvoiceData.Text = string.Empty;
                string selectedValue = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty) && Request.Params[postEventArgumentID] != "Details")
                    selectedValue = Request.Params[postEventArgumentID].Trim();

            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        protected void grdPurchaseInvoiceItems_Select(object sender, GridRecordEventArgs e) {
            try {
                if (e.RecordsCollection.Count > 0) {
                    String target = ((Hashtable)e.RecordsCollection[0])["IdInvoiceDetailCFD"].ToString();
                    Session.Add("IdSelectedInvoiceDetailCFD", target);
                    this.hdnIdInvoiceDetailCFD.Value = target;
                }
            }
            catch (SupplyTrackValidationException SupplyTrackException) {
                lblExceptions.Text = getSupplyTrackErrorMessage(SupplyTrackException.Message);
            }
        }
        protected void btnDeleteOrder_Click(object sender, EventArgs e) {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            InvoiceDetailCFDBLL invoiceDetail = new InvoiceDetailCFDBLL(LoginInfo);
            invoiceDetail.DeleteRelationWithDocuments(int.Parse(Session["IdSelectedInvoiceDetailCFD"].ToString()), DocumentType.PurchaseOrder);
            this.Fill_Invoice(IdInvoice);
        }

        protected void btnDeleteRelease_Click(object sender, EventArgs e) {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            InvoiceDetailCFDBLL invoiceDetail = new InvoiceDetailCFDBLL(LoginInfo);
            invoiceDetail.DeleteRelationWithDocuments(int.Parse(Session["IdSelectedInvoiceDetailCFD"].ToString()), DocumentType.Release);
            this.Fill_Invoice(IdInvoice);
        }

        protected void btnDeleteMaxMinEvent_Click(object sender, EventArgs e) {
            LoginInfo LoginInfo = SupplyTrackPage.getLoginInfo();
            InvoiceDetailCFDBLL invoiceDetail = new InvoiceDetailCFDBLL(LoginInfo);
            invoiceDetail.DeleteRelationWithDocuments(int.Parse(Session["IdSelectedInvoiceDetailCFD"].ToString()), DocumentType.MaxMinEvent);
            this.Fill_Invoice(IdInvoice);
        }
        #endregion
        protected enum InvoiceStatusIndicator {
            Open = 0,
            Closed = 1,
            Canceled = 2,
        }

        protected enum InvoiceAuthorizationStatus {
            NotSet = 0,
            Authorized = 1,
            Rejected = 2
        }

        #region Controles
        protected System.Resources.ResourceManager LocRM;
        protected ScriptManager ScriptManager1;
        protected HiddenField hdnFactura;
        protected HiddenField hdnUM;
        protected HiddenField hdnIdRecepcion;
        protected HiddenField hdnIdContract;
        protected HiddenField hdnInvoiceId;
        protected HiddenField hdnAuthorize;
        protected HiddenField hdnlblOrders;
        protected HiddenField hdnDateInvoice;
        protected HiddenField hdnIdInvoiceDetailCFD;
        protected HiddenField hdnIdInvoiceCFD;
        protected HtmlGenericControl lblTitulo;
        protected HtmlInputButton btnPrint;
        protected HtmlInputButton btnClose;
        protected UpdatePanel udpMesages;
        protected Label lblExceptions;
        protected UpdatePanel udpSummary;
        protected HtmlGenericControl labelInvoiceState;
        protected HtmlGenericControl lblInvoiceNumberHeaderData;
        protected HtmlGenericControl lblInvoiceSerieHeaderData;
        protected HtmlGenericControl lblInvoiceDateHeaderData;
        protected HtmlGenericControl lblSupplierHeaderData;
        protected HtmlGenericControl lblDEstinationLocationHeaderData;
        protected UpdatePanel udpGeneral;
        protected Label lblHeaderMessagesInvoiceData;
        protected Label lblMessages;
        protected HtmlGenericControl divAuthorized;
        protected HtmlGenericControl divReject;
        protected TextBox txtSerie;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected Label lblFechaLiberacion;
        protected TextBox txtInvoiceNumber;
        protected RequiredFieldValidator requiredtxtInvoiceNumber;
        protected RegularExpressionValidator revInvoiceNumber;
        protected Label lblInvoiceType;
        protected DropDownList ddlInvoiceType;
        protected CompareValidator cmvInvoiceType;
        protected Literal Literal1;
        protected Label lblInvoiceERPType;
        protected Label lblControlNumber;
        protected TextBox txtControlNumber;
        protected TextBox txtInvoiceDate;
        protected DrameTec.Calendar2.Calendar dteInvoice;
        protected RequiredFieldValidator vldRequieredInvoiceDate;
        protected AjaxControlToolkit.MaskedEditExtender mskInvoiceDate;
        protected AjaxControlToolkit.MaskedEditValidator vldInvoiceDate;
        protected HiddenField hdnSupplierLocationId;
        protected HiddenField hdnSupplierId;
        protected HiddenField hdnCustomerLocationId;
        protected HiddenField hdnCustomerId;
        protected TextBox txtSupplierLocation;
        protected HiddenField hdnSupplierLocationNumber;
        protected Button btnValidateSupplierLocation;
        protected HtmlInputButton btnOpenSearchSupplierLocation;
        protected Button btnDeleteSupplier;
        protected RequiredFieldValidator rfvSupplierLocation;
        protected TextBox txtCustomerLocation;
        protected HiddenField hdnCustomerLocationNumber;
        protected Button btnValidateCustomerLocation;
        protected HtmlInputButton btnOpenSearchCustomerLocation;
        protected RequiredFieldValidator rfvCustomerLocation;
        protected Label lblInfoSupplierEntityNumber;
        protected Label lblInfoCustomerEntityNumber;
        protected Label lblInfoSupplierName;
        protected Label lblInfoCustomerName;
        protected Label lblInfoSupplierAdress;
        protected Label lblInfoCustomerAdress;
        protected Label lblInfoSupplierCity;
        protected Label lblInfoSupplierZipCode;
        protected Label lblInfoCustomerCity;
        protected Label lblInfoCustomerZipCode;
        protected Label lblInfoSupplierState;
        protected Label lblInfoCustomerState;
        protected Label lblInfoSupplierCountry;
        protected Label lblInfoCustomerCountry;
        protected Label lblInfoSupplierTaxId;
        protected Label lblInfoCustomerTaxId;
        protected Label lblInfoSupplierLocationType;
        protected Label lblInfoCustomerLocationType;
        protected Label lblInfoSupplierLocationAddress;
        protected Label lblInfoCustomerLocationAddress;
        protected Label lblInfoSupplierLocationCity;
        protected Label lblInfoSupplierLocationZipCode;
        protected Label lblInfoCustomerLocationCity;
        protected Label lblInfoCustomerLocationZipCode;
        protected Label lblInfoSupplierLocationState;
        protected Label lblInfoCustomerLocationState;
        protected Label lblInfoSupplierLocationCountry;
        protected Label lblInfoCustomerLocationCountry;
        protected HtmlTable tableCarrierBack;
        protected HiddenField hdnCarrierLocationId;
        protected Label lblDestination;
        protected CheckBox ckbSameAsCustomer;
        protected HiddenField hdnDestinationLocationId;
        protected HiddenField hdnDestinationId;
        protected Label lblCarrierNumber;
        protected TextBox txtCarrierLocation;
        protected HiddenField hdnCarrierLocationNumber;
        protected Button btnValidateCarrier;
        protected HtmlInputButton btnOpenSearchCarrier;
        protected TextBox txtDestinationLocation;
        protected HiddenField hdnDestinationLocationNumber;
        protected Button btnValidateDestination;
        protected HtmlInputButton btnSearchDestinationLocation;
        protected RequiredFieldValidator rfvDestinationLocation;
        protected Label lblCarrierName;
        protected Label lblInfoCarrierName;
        protected Label lblInfoDestinationName;
        protected Label lblCarrierAdress;
        protected Label lblInfoCarrierAdress;
        protected Label lblInfoDestinationEntityNumber;
        protected Label lblCarrierCity;
        protected Label lblCarrierZipCode;
        protected Label lblInfoCarrierCity;
        protected Label lblInfoCarrierZipCode;
        protected Label lblInfoDestinationLocationType;
        protected Label lblCarrierState;
        protected Label lblInfoCarrierState;
        protected Label lblInfoDestinationLocationAdress;
        protected Label lblCarrierCountry;
        protected Label lblInfoCarrierCountry;
        protected Label lblInfoDestinationLocationCity;
        protected Label lblInfoDestinationLocationZipCode;
        protected Label lblInfoDestinationLocationState;
        protected Label lblInfoDestinationLocationCountry;
        protected Label lblOrder;
        protected TextBox txtOrder;
        protected HiddenField hdnOrderId;
        protected Button btnValidateOrder;
        protected HtmlInputButton btnOpenSearchOrder;
        protected SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected WebControlsEx.DropDownListEx cmbCurrency;
        protected Button btnValidateCurrency;
        protected HtmlInputButton btnOpenSearchCurrency;
        protected CompareValidator vldCurrency;
        protected Label lblPaymentTerms;
        protected WebControlsEx.DropDownListEx cmbPaymentTerms;
        protected Button btnValidatePayment;
        protected HtmlInputButton btnOpenSearchPayment;
        protected CompareValidator vldPaymentTerms;
        protected Label lblPaymentTermsDescription;
        protected TextBox txtCurrencyFactor;
        protected RegularExpressionValidator revCurrencyFactor;
        protected RequiredFieldValidator vldCurrencyFactor;
        protected WebControlsEx.DropDownListEx cmbIncoterm;
        protected Button btnValidateIncoterm;
        protected HtmlInputButton btnOpenSearchIncoterm;
        protected CompareValidator vldIncoterms;
        protected TextBox txtCurrencyChange;
        protected Image imgWarningCurrency;
        protected RegularExpressionValidator revCurrencyChange;
        protected RequiredFieldValidator rfvCurrencyChange;
        protected Label lblBank;
        protected HtmlTable tblBank;
        protected WebControlsEx.DropDownListEx cmbBank;
        protected Button btnValidateBank;
        protected HtmlInputButton btnOpenSearchBank;
        protected TextBox txtContract;
        protected Button btnValidateContract;
        protected HtmlInputButton btnSearchContract;
        protected CheckBox chkActive;
        protected TextBox txtObservations;
        protected HtmlInputButton btnSearchObservations;
        protected Button btnValidateObservations;
        protected RegularExpressionValidator vldtxtObservations;
        protected HtmlTable tblTotals;
        protected Label lblSubTotal;
        protected Label lblInfoSubTotal;
        protected Label lblInfoTaxes;
        protected Label lblRetention;
        protected Label lblRetentionValue;
        protected HtmlInputButton btnRetentions;
        protected Label lblAdvances;
        protected TextBox txtAdvances;
        protected HtmlInputButton btnAddAdvances;
        protected RequiredFieldValidator vldAdvances;
        protected RegularExpressionValidator revAdvances;
        protected Label lblInfoTotalValue;
        protected Label lblSubTotalUSD;
        protected Label lblInfoSubtotalUSD;
        protected HtmlInputButton btnAttachedFiles;
        protected Button btnApply;
        protected Label lblHeaderMessages;
        protected HtmlTable tblDetails;
        protected HtmlGenericControl divInvoiceDetails;
        protected Button btnSelectOrder;
        protected Button btnSelectOrderService;
        protected Button btnSelectDetail;
        protected Button btnSelectRelease;
        protected Button btnSelectMaxMinEvent;
        protected Button btnSelectEdit;
        protected Button btnSelectPart;
        protected HtmlGenericControl tblPartDetail;
        protected Label lblInvoiceStatus;
        protected Grid grdPurchaseInvoiceItems;
        protected GridTemplate PartTemplate;
        protected GridTemplate ReleaseTemplate;
        protected GridTemplate MaxMinEventTemplate;
        protected GridTemplate OrderTemplate2;
        protected GridTemplate EditTemplate;
        protected UpdatePanel udpPartTotals;
        protected Label lblInfoPartsItemsValue;
        protected Label lblInfoPartsItemsTaxes;
        protected Label lblInfoPartsItemsTotal;
        protected Button btnApplyDetail;
        protected DrameTec.Window.Dialog dlgRetention;
        protected UpdatePanel updRetentions;
        protected HtmlTable tblAddRetentionControls;
        protected WebControlsEx.DropDownListEx ddlRetention;
        protected CompareValidator cvRetention;
        protected CustomValidator cuvRepeatedRetention;
        protected TextBox txtAmountRetention;
        protected RequiredFieldValidator rfvAmount;
        protected CompareValidator cvAmount;
        protected Button btnAddRetention;
        protected HtmlTable tblGridDetalle;
        protected GridView grdRetentions;
        protected HtmlTableRow trRetentionMessage;
        protected DrameTec.Flyout2.Flyout flyOrder;

        protected DrameTec.Flyout2.Flyout flyReception;
        protected DrameTec.Flyout2.Flyout Flyout;
        protected Panel Temp;
        #endregion
    }
}
