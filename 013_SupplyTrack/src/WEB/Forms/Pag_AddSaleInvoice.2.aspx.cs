using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Reportes;
using SupplyTrack.WEB.AFIP;
using SupplyTrack.Objects.Info;
using SupplyTrack.Resources;
using Resources;
using SupplyTrack.Objects.Others;
using SupplyTrack.Utils;
using SupplyTrack.Exceptions;
using System.Collections;
using Ionic.Zip;
using System.Drawing.Imaging;
using SupplyTrack.Utils.Export;
using System.Data;
using SupplyTrack.Objects.AWS;
using SupplyTrack.BLL.AWS;
#if false // SupplyTrack.Objects.Documents is a class, not a namespace; the other two no part provides; nothing in this file uses them
using SupplyTrack.Objects.Documents;
using SupplyTrack.WEB.UserControl.Documents;
#endif
using Brimelor.Shared.Exceptions;
using SupplyTrack.Objects.TableMasterDetail;
using Microsoft.Reporting.WebForms;
#if false
using SupplyTrack.WEB.Reportes;
#endif
using System.Xml.Serialization;
using System.Web.Configuration;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        #region HelperMethods

        /// <summary>
        /// Funcion encargada de habilitar los campos de incoterms, LOcalidad de destino, partidad y cantidad segun  que los pedimentos de la factura de venta no se encuentren pagados
        /// </summary>
        private void HabilitarCamposCOVE(int IdInvoice)
        {
            FacturaBLL _FacturaBLL = new FacturaBLL(getLoginInfo());

            if (!IsFacturaModulated(IdInvoice) && !string.IsNullOrEmpty(_FacturaBLL.TieneCOVE(IdInvoice)))
            {
                if (!_FacturaBLL.FacturaxPedimentosPagados(IdInvoice))
                {
                    hdnHabilitarCamposCOVE.Value = "1";
                    btnApply.Enabled = true;
                    txtDestinationLocation.Enabled = true;
                    btnValidateDestination.Enabled = true;
                    btnSearchDestinationLocation.Disabled = false;
                    cmbIncoterm.Enabled = true;
                    btnOpenSearchIncoterm.Disabled = false;
                    txtValorSeguros.Enabled = true;
                    txtSeguros.Enabled = true;
                    txtFlete.Enabled = true;
                    txtEmbalajes.Enabled = true;
                    txtOtros.Enabled = true;
                    //si la factura se registro desde un ecomita entonces no se podra cambiar la ubicacion de embarque
                    if (!_FacturaBLL.FacturaxEmbarque(IdInvoice))
                    {
                        txtCarrierLocation.Enabled = true;
                        btnValidateCarrier.Enabled = true;
                        btnOpenSearchCarrier.Disabled = false;
                        btnLinkInvoice.Enabled = true;
                    }
                    else
                    {
                        btnLinkInvoice.Enabled = false;
                    }
                }
            }
            //si ya se timbro el COVE entonces se anula la opcion de configurar la factura manual
            if (!string.IsNullOrEmpty(_FacturaBLL.TieneCOVE(IdInvoice)))
            {
                chkAutogenerate.Enabled = false;
                chkAutogenerate.Visible = false;
                txtUUID.Enabled(false);
                ddlInvoiceTemplate.Enabled = false;
                txteDocument.Enabled = false;
                txtNumeroExportadorAutorizado.Enabled = false;
                txtFlexField1.Enabled = false;
                chkFungeCertificadoOrigen.Enabled = false;
                txtPedimentoConsolidated.Enabled = false;
                chkActive.Enabled = false;
                btnAttachedFiles.Disabled = true;
            }
        }

        private void ShowOriginCategoryColumns()
        {
            Settings _Settings = new Settings();
            SettingsBLL _SettingsBLL = new SettingsBLL(getLoginInfo());

            _Settings = _SettingsBLL.SelectCompany(getLoginInfo().IdCompany);

            if (_Settings != null)
            {
                if (_Settings.DisplayCOO)
                    ((DataControlField)grdPurchaseInvoiceItems.Columns[28]).Visible = true;
                if (_Settings.DisplayItemCategory)
                    ((DataControlField)grdPurchaseInvoiceItems.Columns[29]).Visible = true;
            }
        }

        protected void New_InvoiceFromGLOSA()
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                SATPedimentoBLL SATPedimentoBLL = new SATPedimentoBLL(loginInfo);
                SATPedimentoFinder SATPedimentoFinder = new SATPedimentoFinder();

                SATPedimentoFinder.Patente = Request.QueryString["Patente"] != null ? Request.QueryString["Patente"].ToString() : string.Empty;
                SATPedimentoFinder.Numero = Request.QueryString["Pedimento"] != null ? Request.QueryString["Pedimento"].ToString() : string.Empty;
                SATPedimentoFinder.Aduana = Request.QueryString["CustomSection"] != null ? Request.QueryString["CustomSection"].ToString() : string.Empty;
                SATPedimentoFinder.NumeroFactura = Request.QueryString["InvoiceNumber"] != null ? Request.QueryString["InvoiceNumber"].ToString() : string.Empty;
                SATPedimentoFinder.ClaveTipoOperacion = "1";

                // obtener la informacion de las facturas de exportacion correspondientes a este pedimento
                IList<FacturaCompra> Compras = SATPedimentoBLL.SelectInvoicesFromSAT(SATPedimentoFinder);

                FacturaCompra factura = Compras != null && Compras.Count > 0 ? Compras[0] : null;

                if (factura != null)
                {
                    txtInvoiceNumber.Text = factura.NumeroFactura.ToString();
                    if (factura.FechaFactura.HasValue)
                    {
                        hdnDateInvoice.Value = txtInvoiceDate.Text = factura.FechaFactura.Value.ToShortDateString();
                        dteInvoice.SelectedDate = factura.FechaFactura.Value;
                    }
                    if (cmbIncoterm.Items.FindByValue(factura.IdFormaPago.ToString()) != null)
                    {
                        cmbIncoterm.SelectedValue = factura.IdFormaPago.ToString();
                    }
                    if (cmbCurrency.Items.FindByValue(factura.IdMoneda.ToString()) != null)
                        cmbCurrency.SelectedValue = factura.IdMoneda.ToString();

                    FacturaCompraBLL factCompraBLL = new FacturaCompraBLL(loginInfo);
                    UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);

                    Ubicacion ubicacion = null;
                    Ubicacion customerLocation = null;
                    try
                    {
                        if (Request.QueryString["IdUbicacionPedimento"] != null
                            && Request.QueryString["IdUbicacionPedimento"].ToString() != string.Empty)
                        {
                            customerLocation = ubicacionBLL.Select(int.Parse(Request.QueryString["IdUbicacionPedimento"].ToString()));
                        }
                        else
                        {
                            customerLocation = factCompraBLL.SelectCustomerDefault();
                        }

                        hdnSupplierLocationId.Value = customerLocation.IdUbicacion.ToString();
                        btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    try
                    {
                        ubicacion = ubicacionBLL.Select(factura.IdUbicacionProveedor);
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (ubicacion != null)
                    {
                        Show_Customer(ubicacion);
                        Session.Add("tmpIdCustomer", ubicacion.IdEntidad);
                        Session.Add("tmpIdLocationCustomer", ubicacion.IdUbicacion);
                    }
                    FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, new List<FacturaDetalleCompra>(), Session["culture"].ToString());

                    TipoCambioBLL _TipoCambioBLL = new TipoCambioBLL(loginInfo);
                    TipoCambio _TipoCambio = _TipoCambioBLL.SelectExchangeRate(DateTime.Now);
                    txtCurrencyChange.Text = _TipoCambio.TipoDeCambio.ToString("N4");

                    btnAddDetailsFromOrderDetails.Visible = false;
                    btnAddNewItem.Visible = false;
                    btnSameInvoiceNew.Visible = false;
                    btnCreateOrder.Visible = false;
                    btnCarrierDocumentNew.Visible = false;
                    btnCarrierDocumentExist.Visible = false;
                    btnSendNotification.Visible = false;

                    btnAttachedFiles.Style.Add("Visibility", "hidden");
                    btnAttachedFiles.Style.Add("width", "0px");
                    btnPrint.Style.Add("Visibility", "hidden");
                    btnPrint.Style.Add("width", "0px");                    
                    btnAudit.Style.Add("Visibility", "hidden");
                    btnAudit.Style.Add("width", "0px");
                    btnAuthorizeReject.Style.Add("display", "none");
                    btnAuthorizeReject.Style.Add("width", "0px");                   
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);

            }

        }

        #endregion

        #region Events

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            bool hasPermitionToEditAutogenerateInvoiceNumber = false;

            SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
            hasPermitionToEditAutogenerateInvoiceNumber = securityBLL.IsInRole("1541");

            if (!this.Page.IsPostBack)
            {
                chkAutogenerate.Visible = true;
                lblInvoiceNumberAuto.Visible = true;
                chkAutogenerate.Enabled = hasPermitionToEditAutogenerateInvoiceNumber;
                txtInvoiceNumber.Enabled = !chkAutogenerate.Checked;

                if (string.IsNullOrEmpty(hdnInvoiceId.Value))
                {
                    if (hdnIdInvoiceTemplate.Value == "-1")
                        checkInvoiceNumberSecuence();
                    else
                        checkInvoiceNumberSecuenceTemplate();

                }
            }

            object o = ViewState["IdInvoice"];
            if (o == null)
            {
                o = int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
            }
            int idInvoice = (int)o;

            if (idInvoice != -1)
            {
                FacturaBLL _FacturaBLL = new FacturaBLL(getLoginInfo());
                Factura _Factura = _FacturaBLL.Select(idInvoice);


                //SE BLOQUEA LA MERCANCIA SI LA FACTURA ESTA MODULADA
                if (IsFacturaModulated(idInvoice))
                {
                    BloquearCamposMercanciaLiberada();
                }

                //SE BLOQUEA LA EDICION DE NUMERO DE FACTURA SI SE GENERO EL COVE DE LA FACTURA
                chkAutogenerate.Enabled = !string.IsNullOrEmpty(new FacturaBLL(getLoginInfo()).TieneCOVE(idInvoice)) ? false : hasPermitionToEditAutogenerateInvoiceNumber;
            }


        }

        private void loadInvoiceTypes()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatInvoiceTypeBLL invoiceTypeBLL = new CatInvoiceTypeBLL(loginInfo);

            CatalogFinder finder = new CatalogFinder()
            {
                Culture = loginInfo.Culture,
                IdCompany = loginInfo.IdCompany,
            };

            //SI EXISTE UN idPedMultilocacion entonces ya no se cargaran los tipos de factura con 
            // los datos del usuario, si no que se cargaran con el id de compañia de la factura origen
            if (Request.QueryString["IdPedMultilocation"] != null)
            {
                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                finder.IdCompany = facturaBLL.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), IdInvoice);
            }

            ddlInvoiceType.DataTextField = "Name";
            ddlInvoiceType.DataValueField = "Code";

            ddlInvoiceType.DataSource = invoiceTypeBLL.Select(finder);
            ddlInvoiceType.DataBind();

            
            if (ddlInvoiceType.Items.FindByValue(GetSupplier_InvoiceType()) == null)
                ddlInvoiceType.SelectedValue = "-";
            else if (GetSupplier_InvoiceType() == "-")
                ddlInvoiceType.SelectedIndex = 1;
            else
                ddlInvoiceType.SelectedValue = GetSupplier_InvoiceType();

        }

        private void loadGeneralHeaderInformation()
        {
            lblInvoiceNumberHeaderData.InnerText = txtInvoiceNumber.Text;
            lblInvoiceDateHeaderData.InnerText = txtInvoiceDate.Text;
            lblCustomerHeaderData.InnerText = lblInfoCustomerName.Text;
            lblDEstinationLocationHeaderData.InnerText = lblInfoDestinationName.Text;
        }

        protected void btnValidateCurrency_Click(object sender, EventArgs e)
        {
            try
            {
                string currencyId = Request.Params[postEventArgumentID].Trim();
                if (!currencyId.Equals(string.Empty))
                {
                    ListItem item = cmbCurrency.Items.FindByValue(currencyId);
                    if (item == null)
                    {
                        cmbCurrency.Items.Clear();
                        Fill_Currencies();
                        item = cmbCurrency.Items.FindByValue(currencyId);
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

        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int idCurrency = int.Parse(cmbCurrency.SelectedValue);
                LoginInfo loginInfo = getLoginInfo();
                CatCurrencyBLL catCurrencyBLL = new CatCurrencyBLL(loginInfo);
                CatCurrency currency = new CatCurrency();
                DateTime date;
                try
                {
                    date = dteInvoice.SelectedDate;
                }
                catch
                {
                    date = DateTime.Now;
                }

                DateTime dateTime = date;
                try
                {
                    currency = catCurrencyBLL.SelectCurrency(idCurrency, dateTime);
                }
                catch (SupplyTrackValidationException exc)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
                }


                TipoCambioBLL _TipoCambioBLL = new TipoCambioBLL(loginInfo);
                txtCurrencyChange.Text = _TipoCambioBLL.SelectExchangeRate(date).TipoDeCambio.ToString("N4");

                txtCurrencyFactor.Text = currency.Factor.ToString();

                lblMonedaSeguros.Text = currency.CodigoISO3;
                lblMonedaEmbalajes.Text = currency.CodigoISO3;
                lblMonedaOtros.Text = currency.CodigoISO3;
                lblMonedaFlete.Text = currency.CodigoISO3;
                lblMonedaValorSeguros.Text = currency.CodigoISO3;

                FacturaBLL _FacturaBLL = new FacturaBLL(getLoginInfo());
                Factura _Factura = new Factura();
                _Factura = _FacturaBLL.SelectValoresFacturas(IdInvoice);

                CargaTotales(_Factura);            

                //update by invoice items
                IList<FacturaDetalleVenta> invoiceModelsDetails = new List<FacturaDetalleVenta>();
                FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
                if (!string.IsNullOrEmpty(hdnInvoiceId.Value))
                {
                    if (hdnInvoiceId.Value != "-1")
                    {
                        invoiceModelsDetails = facturaVentaBLL.SelectModelsDetails(int.Parse(hdnInvoiceId.Value));
                        if (invoiceModelsDetails != null)
                        {
                            calculateInvoiceItemsTotals(invoiceModelsDetails);
                        }
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidateBank_Click(object sender, EventArgs e)
        {
            try
            {
                string bankId = Request.Params[postEventArgumentID].Trim();
                if (!bankId.Equals(string.Empty))
                {
                    ListItem item = cmbBank.Items.FindByValue(bankId);
                    if (item == null)
                    {
                        cmbBank.Items.Clear();
                        Fill_Banks();
                        item = cmbBank.Items.FindByValue(bankId);
                    }
                    if (item != null)
                    {
                        cmbBank.SelectedValue = item.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidateIncoterm_Click(object sender, EventArgs e)
        {
            try
            {
                string id = Request.Params[postEventArgumentID].Trim();
                if (!id.Equals(string.Empty))
                {
                    ListItem item = cmbIncoterm.Items.FindByValue(id);
                    if (item == null)
                    {
                        cmbIncoterm.Items.Clear();
                        Fill_Incoterms();
                        item = cmbIncoterm.Items.FindByValue(id);
                    }
                    if (item != null)
                    {
                        cmbIncoterm.SelectedValue = item.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidateObservations_Click(object sender, EventArgs e)
        {
            try
            {
                string observationId = Request.Params[postEventArgumentID].Trim();
                if (!observationId.Equals(string.Empty))
                {
                    LoginInfo loginInfo = getLoginInfo();
                    CatObservationBLL catObservationBLL = new CatObservationBLL(loginInfo);
                    CatObservation catObservation = new CatObservation();
                    try
                    {
                        catObservation = catObservationBLL.Select(int.Parse(observationId));
                    }
                    catch (SupplyTrackValidationException exc)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
                    }


                    txtObservations.Text = catObservation.Description;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidatePayment_Click(object sender, EventArgs e)
        {
            try
            {
                string paymentTermsId = Request.Params[postEventArgumentID].Trim();
                if (!paymentTermsId.Equals(string.Empty))
                {
                    ListItem item = cmbPaymentTerms.Items.FindByValue(paymentTermsId);
                    if (item == null)
                    {
                        cmbPaymentTerms.Items.Clear();
                        Fill_PaymentTerms();
                        item = cmbPaymentTerms.Items.FindByValue(paymentTermsId);
                    }
                    if (item != null)
                    {
                        cmbPaymentTerms.SelectedValue = item.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidateContract_Click(object sender, EventArgs e)
        {
            try
            {
                string contractId = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty)
                    && !Request.Params[postEventArgumentID].Equals("Details"))
                    contractId = Request.Params[postEventArgumentID].Trim();
                else
                    contractId = txtContract.Text;

                if (!contractId.Equals(string.Empty))
                {
                    LoginInfo loginInfo = getLoginInfo();
                    ContratoBLL contractBLL = new ContratoBLL(loginInfo);
                    ContratoFinder finder = new ContratoFinder();
                    if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty)
                        && !Request.Params[postEventArgumentID].Equals("Details")) finder.IdContrato = int.Parse(contractId);
                    else finder.Numero = contractId;
                    IList<SupplyTrack.Objects.Contrato> contracts = new List<SupplyTrack.Objects.Contrato>();
                    try
                    {
                        contracts = contractBLL.Select(finder);
                    }
                    catch (SupplyTrackValidationException exc)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
                    }
                    if (contracts.Count == 1)
                    {
                        txtContract.Text = contracts[0].Numero;
                        if (cmbIncoterm.Items.FindByValue(contracts[0].IdIncoterm.ToString()) != null) cmbIncoterm.SelectedValue = contracts[0].IdIncoterm.ToString();
                        else
                        {
                            lblHeaderMessages.Text += (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("IncotermNotFound");
                            cmbIncoterm.SelectedValue = "-1";
                        }
                        if (cmbCurrency.Items.FindByValue(contracts[0].IdMoneda.ToString()) != null) cmbCurrency.SelectedValue = contracts[0].IdMoneda.ToString();
                        else
                        {
                            lblHeaderMessages.Text += (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("CurrencyNotFound");
                            cmbCurrency.SelectedValue = "-1";
                        }
                        if (cmbPaymentTerms.Items.FindByValue(contracts[0].IdFormaPago.ToString()) != null) cmbPaymentTerms.SelectedValue = contracts[0].IdFormaPago.ToString();
                        else
                        {
                            lblHeaderMessages.Text += (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("PaymentTermsNotFound");
                            cmbPaymentTerms.SelectedValue = "-1";
                        }
                        hdnIdContract.Value = contracts[0].IdContrato.ToString();
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidateOrder_Click(object sender, EventArgs e)
        {
            try
            {
                lblExceptions.Text = lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = string.Empty;
                string orderId = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty)
                    && !Request.Params[postEventArgumentID].Equals("Details"))
                    orderId = Request.Params[postEventArgumentID].Trim();
                LoginInfo loginInfo = getLoginInfo();
                OrdenVenta order = null;

                if (orderId != string.Empty)
                {
                    OrdenVentaBLL orderBLL = new OrdenVentaBLL(loginInfo);
                    try
                    {
                        order = orderBLL.Select(int.Parse(orderId));
                    }
                    catch (SupplyTrackValidationException exc)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
                    }
                }
                else if (!txtOrder.Text.Equals(string.Empty))
                {
                    try
                    {
                        OrdenFinder finder = new OrdenFinder();
                        finder.NumeroOrden = txtOrder.Text.Trim();
                        finder.IdCliente = int.Parse(hdnCustomerId.Value != string.Empty ? hdnCustomerId.Value : "-1");
                        finder.SinFacturar = true;
                        finder.Culture = loginInfo.Culture;
                        finder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        IList<OrdenVenta> orders = new OrdenVentaBLL(loginInfo).Select(finder);
                        order = orders.Count > 0 ? orders[0] : null;
                    }
                    catch (SupplyTrackValidationException exc)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
                    }
                }

                if (order != null)
                {
                    hdnCustomerLocationId.Value = order.IdUbicacionProveedor.ToString();
                    btnValidateCustomerLocation_Click(this, new EventArgs());
                    hdnSupplierLocationId.Value = order.IdUbicacionCompania.ToString();
                    btnValidateSupplierLocation_Click(this, new EventArgs());
                    cmbIncoterm.SelectedValue = cmbIncoterm.Items.FindByValue(order.IdIncoterm.ToString()) != null ? order.IdIncoterm.ToString() : "-1";
                    cmbCurrency.SelectedValue = cmbCurrency.Items.FindByValue(order.IdMoneda.ToString()) != null ? order.IdMoneda.ToString() : "-1";
                    if (cmbPaymentTerms.Items.FindByValue(order.IdFormaPago.ToString()) != null)
                    {
                        cmbPaymentTerms.SelectedValue = order.IdFormaPago.ToString();
                        cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
                    }
                    else cmbPaymentTerms.SelectedValue = "-1";

                    hdnDestinationLocationId.Value = order.IdUbicacion.ToString();
                    txtOrder.Text = order.NumeroOrden;
                    btnValidateDestination_Click(this, new EventArgs());
                    cmbCurrency_SelectedIndexChanged(this, new EventArgs());

                    // Populate Seller
                    IList<User> userList = new List<User>();
                    UserFinder finder = new UserFinder();
                    UserBLL _UserBLL = new UserBLL(loginInfo);

                    if (string.IsNullOrEmpty(order.Login))
                    {
                        lblExceptions.Text = lblHeaderMessages.Text = Resources.Errors.SellerNotFound;
                        txtAutoCompSeller.Clear();
                    }
                    else
                    {
                        finder.Login = order.Login;
                        userList = _UserBLL.SelectByLogin(finder);

                        if (userList.Count > 0)
                        {
                            txtAutoCompSeller.valueID = userList[0].Login;
                            txtAutoCompSeller.Text = userList[0].Name;
                        }
                    }

                    Session["tmpOpenOrders"] = int.Parse(hdnOrderId.Value = order.IdOrden.ToString());
                }
                else
                {
                    lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = Resources.Errors.OrderNotFound;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnValidateSupplierLocation_Click(object sender, EventArgs e)
        {
            try
            {
                string supplierLocationId = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this)
                    && Request.Params[postEventArgumentID] != "Details")
                    supplierLocationId = Request.Params[postEventArgumentID].Trim();
                else
                    supplierLocationId = hdnSupplierLocationId.Value;

                if (Session["tmpSalesIdSupplier"] != null)
                    Session.Remove("tmpSalesIdSupplier");

                UbicacionFinder finder = new UbicacionFinder();
                finder.IdEntidadUbicacion = int.Parse(Session["IdCompania"].ToString());

                if (Request.QueryString["IdPedMultilocation"] != null)
                {
                    FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                    finder.IdEntidadUbicacion = facturaBLL.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), IdInvoice);
                }

                finder.Culture = (string)Session["culture"];
                if (supplierLocationId == string.Empty)
                    finder.NumeroUbicacion = txtSupplierLocation.Text;
                else
                    finder.IdUbicacion = Convert.ToInt32(supplierLocationId);
                IList<Ubicacion> locations = new List<Ubicacion>();
                try
                {
                    locations = new UbicacionBLL(getLoginInfo()).Select(finder);
                }
                catch (SupplyTrackValidationException exc)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
                }
                if (locations != null && locations.Count > 0)
                {
                    if (locations.Count == 1)
                    {
                        lblExceptions.Text = string.Empty;
                        Show_Supplier(locations[0]);
                        udpGeneral.Update();
                    }
                    else
                    {
                        lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                        return;
                    }
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + HttpUtility.HtmlEncode(txtSupplierLocation.Text);
                    return;
                }
                int value;
                if (int.TryParse(hdnSupplierId.Value.Trim(), out value))
                    Session.Add("tmpSalesIdSupplier", value);

                int value1;
                if (int.TryParse(hdnSupplierLocationId.Value.Trim(), out value1))
                    Session.Add("tmpSalesIdLocationSupplier", value1);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}
