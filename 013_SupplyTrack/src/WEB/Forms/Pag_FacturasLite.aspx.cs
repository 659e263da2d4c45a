using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;
#if false // namespaces no part or package provides; nothing in this file uses them
using IntegrationLayer.Elementos;
#endif
using SupplyTrack.WEB.Scripts;
using SupplyTrack.DAL;
using WebService = SupplyTrack.Tools.WebService;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Code behind class for the Invoice Search Page.
    /// </summary>
    public class Pag_FacturasLite : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        protected ScriptManager ScriptManager1;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        protected UpdatePanel udpTitle;
        protected Label lblTitle;
        protected Button btnNew;
        protected Button btnSearch;
        protected Button btnPrint;
        protected UpdatePanel udpSearchInvoices;
        protected HtmlTable tblSearchInvoicesTitle;
        protected Label lblSearchInvoicesTitle;
        protected HtmlTable tblSearchInvoices;
        protected Label lblSearchInvioceFormat;
        protected TextBox txtSearchInvoicesAutoComplete;
        protected HiddenField hdfIdFacturaAutoComplete;
        protected Button btnSelectInvoice;
        protected Label lblHeaderMessagesInvoiceData;
        protected UpdatePanel udpInvoiceHeader;
        protected HtmlTable tblInvoiceHeaderTitle;
        protected Label lblInvoiceHeaderTitle;
        protected HtmlTable tblInvoiceHeader;
        protected Label lblInvoiceNumber;
        protected UpdatePanel udpAutocomplete;
        protected TextBox txtInvoiceNumber;
        protected CheckBox chkAutogenerateInvoiceNumber;
        protected RequiredFieldValidator rfvTxtInvoiceNumber;
        protected RegularExpressionValidator revInvoiceNumber;
        protected Label lblTypeOfInvoice;
        protected DropDownList ddlTypeOfInvoice;
        protected CompareValidator cmvInvoiceType;
        protected Label lblInvoiceDate;
        protected TextBox txtInvoiceDate;
        protected DrameTec.Calendar2.Calendar calInvoiceDate;
        protected AjaxControlToolkit.MaskedEditExtender meeInvoiceDate;
        protected RequiredFieldValidator rfvtxtInvoiceDate;
        protected Label lblUUID;
        protected TextBox txtUUID;
        protected Label lblControlNumber;
        protected TextBox txtControlNumber;
        protected Label lblCOVE;
        protected TextBox txtCOVE;
        protected Label lblRefServicioAlmacen;
        protected TextBox txtRefServicioAlmacen;
        protected Label lblNumeroExportadorAutorizado;
        protected TextBox txtNumeroExportadorAutorizado;
        protected Label lblFungeCertificadoOrigen;
        protected CheckBox chkFungeCertificadoOrigen;
        protected HtmlTable tblSupplierCustomerLocationTitle;
        protected HtmlTable tblSupplierLocationTitle;
        protected Label lblSupplierLocationTitle;
        protected HtmlTable tblCustomerLocationTitle;
        protected Label lblCustomerLocationTitle;
        protected HtmlTable tblSupplierCustomerLocation;
        protected HtmlTable tblSupplierLocation;
        protected TextBox txtSuplierLocationNumber;
        protected HiddenField hdnSupplierLocationId;
        protected HiddenField hdnSupplierId;
        protected RequiredFieldValidator rfvtxtSuplierLocationNumber;
        protected Label lblSupplierLocationNumber;
        protected Label lblSupplierCorporateName;
        protected Label lblSupplierTaxIdNumber;
        protected Label lblSupplierLocationType;
        protected Label lblSupplierAddress;
        protected Label lblSupplierCityZipCode;
        protected Label lblCity;
        protected CheckBox chkCity;
        protected Label lblSupplierState;
        protected Label lblState;
        protected CheckBox chkState;
        protected Label lblSupplierCountry;
        protected TextBox txtCompanyShipperAuto;
        protected HiddenField hdnIdCompanyShipper;
        protected Label lblCompanyShipperCorporateName;
        protected Label lblCompanyShipperAddress;
        protected Label lblCompanyShipperCityZipCode;
        protected Label lblCompanyShipperState;
        protected Label lblCompanyShipperCountry;
        protected HtmlTable tblCustomerLocation;
        protected Label lblCustomerLocationNumber;
        protected TextBox txtCustomerLocationNumber;
        protected HiddenField hdnCustomerLocationId;
        protected HiddenField hdnCustomerId;
        protected RequiredFieldValidator rfvtxtCustomerLocationNumber;
        protected Label lblCustomerNumber;
        protected Label lblCustomerCorporateName;
        protected Label lblCustomerTaxIDNumber;
        protected Label lblCustomerLocationType;
        protected Label lblCustomerAddress;
        protected Label lblCustomerCityZipCode;
        protected Label lblCityImpor1;
        protected CheckBox chkCityImpor1;
        protected Label lblCustomerState;
        protected Label lblStateImpor2;
        protected CheckBox chkStateImpor2;
        protected Label lblCustomerCountry;
        protected TextBox txtDeliverTo;
        protected HiddenField hdnIdDeliverTo;
        protected Label lblDeliverToCorporateName;
        protected Label lblDeliverToAddress;
        protected Label lblDeliverToCityZipCode;
        protected Label lblCityImpor2;
        protected CheckBox chkCityImpor2;
        protected Label lblDeliverToState;
        protected Label lblStateImpor3;
        protected CheckBox chlStateImpor2;
        protected Label lblDeliverToCountry;
        protected HtmlTable tblOtherDataPortTitle;
        protected HtmlTable tblOtherDataTitle;
        protected HtmlTable tblPortTitle;
        protected HtmlTable tblOtherDataPort;
        protected UpdatePanel UpdatePanel1;
        protected HtmlTable tblOtherDataCurrency;
        protected WebControlsEx.DropDownListEx cmbCurrency;
        protected CompareValidator cvcmbCurrency;
        protected Label lblCurrencyConversion;
        protected TextBox txtCurrencyConversion;
        protected RegularExpressionValidator revCurrencyFactor;
        protected RequiredFieldValidator vldCurrencyFactor;
        protected Label lblUSDExchangeRate;
        protected TextBox txtExchangeRate;
        protected Label lblExchangeCurrency;
        protected System.Web.UI.WebControls.Image imgWarningCurrency;
        protected RegularExpressionValidator revCurrencyChange;
        protected RequiredFieldValidator rfvCurrencyChange;
        protected HtmlTable tblOtherData;
        protected SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected WebControlsEx.DropDownListEx cmbIncoterm;
        protected CompareValidator CompareValidator1;
        protected TextBox txtObservations;
        protected HtmlTableRow trAttachedFiles;
        protected Button btnAttachedFiles;
        protected HtmlTable tblPort;
        protected TextBox txtDestination;
        protected HiddenField hdnDestinationLocationId;
        protected HiddenField hdnDestinationId;
        protected RequiredFieldValidator rfvtxtDestination;
        protected Label lblDestinationCorporateName;
        protected Label lblDestinationNumber;
        protected Label lblDestinationLocationType;
        protected Label lblDestinationAddress;
        protected Label lblDestinationCityZipCode;
        protected Label lblDestinationState;
        protected Label lblDestinationCountry;
        protected Button btnApply;
        protected Label lblMessageSupplierCostumerRequired;
        protected Label lblMesaggeOfbtnApply;
        protected UpdatePanel udpInvoiceDetails;
        protected HtmlTable tblInvoiceDetailsTitle;
        protected Label lblInvoiceDetailsTitle;
        protected HtmlTable tblInvoiceDetails;
        protected Obout.Grid.Grid grdInvoiceDetails;
        protected Obout.Grid.GridTemplate IdDetalleFactura;
        protected Obout.Grid.GridTemplate Hazmat;
        protected Obout.Grid.GridTemplate Exception;
        protected Obout.Grid.GridTemplate NumeroOrdenCompra;
        protected Obout.Grid.GridTemplate NumeroParteCompania;
        protected Obout.Grid.GridTemplate Fraccion;
        protected UpdatePanel udpButtonsAdd;
        protected HtmlTable tblButtonsAdd;
        protected Button btnAddEditItems;
        protected Button btnAdd;
        protected UpdatePanel udpTotales;
        protected HtmlTable tblTotalesTitle;
        protected Label Label1;
        protected HtmlTable tblTotales;
        protected Label lblPesoNeto;
        protected TextBox txtPesoNetoTotal;
        protected Label lblTotalMateriales;
        protected Label lblTotalMaterialesValor;
        protected Label lblPesoBrutoTotal;
        protected TextBox txtPesoBrutoTotal;
        protected Label lblValorAgregado;
        protected Label lblValorAgregadoValue;
        protected Label lblRetenciones;
        protected Label lblRetencionesTotales;
        protected HtmlInputButton Button4;
        protected Label lblAnticipos;
        protected TextBox txtAdvances;
        protected HtmlInputButton btnAnticipo;
        protected Label lblValorSeguros;
        protected TextBox txtValorSeguros;
        protected Label lblMonedaValorSeguros;
        protected Label lblSeguros;
        protected TextBox txtSeguros;
        protected Label lblMonedaSeguros;
        protected Label lblFletes;
        protected TextBox txtFlete;
        protected Label lblMonedaFlete;
        protected Label lblEmbalajes;
        protected TextBox txtEmbalajes;
        protected Label lblMonedaEmbalajes;
        protected Label lblOtros;
        protected TextBox txtOtros;
        protected Label lblMonedaOtros;
        protected Label lblImpuestos;
        protected Label lblImpuestosTotales;
        protected Label lblTotalFactorMoneda;
        protected Label lblTotalFactorMonedaTotal;
        protected Label lblValorDolar;
        protected Label lblTotalDolares;
        protected UpdatePanel udpButtons;
        protected HtmlTable tblButtons;
        protected Button btnOpenInvoice;
        protected Button btnCancelInvoice;
        protected Button btnCloseAuthorizeInvoice;
        protected Button btnAuthorize;
        protected Label lblMessage;
        protected Button btnShowInvoiceDetali;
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

        /// <summary>
        /// Handle the webmethod for the autocomplete extender call.
        /// </summary>
        /// <returns></returns>
        public string URLWSFacturasLite
        {
            get
            {
                string urlWSFacturasLite = new WebService().URLWS(WService.FacturasLite);
                return urlWSFacturasLite;
            }
        }

        /// <summary>
        /// Handle the webmethod for the autocomplete extender call.
        /// </summary>
        /// <returns></returns>
        public string URLWSCustomersBehalfTo
        {
            get
            {
                string urlWSCustomerLocation = new WebService().URLWS(WService.CustomerSupplierBehalfTo);
                return urlWSCustomerLocation;
            }
        }

        /// <summary>
        /// Handle the webmethod for the autocomplete extender call.
        /// </summary>
        /// <returns></returns>
        public string URLWSCustomersDeliverTo
        {
            get
            {
                string urlWSCustomerLocation = new WebService().URLWS(WService.CustomerSupplierDeliverTo);
                return urlWSCustomerLocation;
            }
        }

        /// <summary>
        /// Handle the webmethod for the autocomplete extender call.
        /// </summary>
        /// <returns></returns>
        public string URLWSCustomerLocation
        {
            get
            {
                if (COMPRA)
                    return "Pag_FacturasLite.aspx/FillSupplierForSaleOrCustomerForPurchase";
                else
                    return "Pag_FacturasLite.aspx/FillCustomerForSale";
            }
        }

        /// <summary>
        /// Handle the webmethod for the autocomplete extender call.
        /// </summary>
        /// <returns></returns>
        public string URLWSSupplierLocation
        {
            get
            {
                if (COMPRA)
                    return "Pag_FacturasLite.aspx/FillSupplierForPurchase";
                else
                    return "Pag_FacturasLite.aspx/FillSupplierForSaleOrCustomerForPurchase";
            }
        }

        /// <summary>
        /// Handle the webmethod for the autocomplete extender call.
        /// </summary>
        /// <returns></returns>
        public string URLWSPortIO
        {
            get
            {
                return "Pag_FacturasLite.aspx/FillPortIO";
            }
        }

        /// <summary>
        /// Gets invoice is for a purchase or a sale.
        /// </summary>
        private bool COMPRA
        {
            get { return Request.QueryString["Compra"] != null && Request.QueryString["Compra"].ToString() == "1" ? true : false; }
        }

        /// <summary>
        /// Gets the invoice id of the current invoice being edit.
        /// </summary>
        private int IdFactura
        {
            get
            {
                int idFactura = -1;

                if (!string.IsNullOrEmpty(hdfIdFacturaAutoComplete.Value))
                {
                    if (!int.TryParse(hdfIdFacturaAutoComplete.Value.ToString(), out idFactura))
                    {
                        idFactura = -1;
                    }
                }
                else if (Request.QueryString["IdFactura"] != null)
                    idFactura = ConvertToInt(Request.QueryString["IdFactura"].ToString());
                else
                    idFactura = -1;

                return idFactura;
            }
        }

        /// <summary>
        /// Gets the header text of the part/model column.
        /// </summary>
        public string PartModel
        {
            get
            {
                if (COMPRA)
                    return Resources.SupplyTrack.Part;
                else
                    return Resources.SupplyTrack.Model;
            }
        }

        /// <summary>
        /// Page Load event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {

            inicializachecks();
            Script script = new Script();
            lblMesaggeOfbtnApply.Text = string.Empty;

            lblMessageSupplierCostumerRequired.Text = string.Empty;
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());


            if (!IsPostBack)
            {
                bAccessToForm();

                LoadAutogenerateInvoiceNumber();
                LoadInvoiceType();
                Fill_Currencies();
                Fill_Incoterms();
                FillLabelCurrency();
                txtAutoCompBuyer.TabIndexControl(16);

                FillObjects.FillOboutGrid(grdInvoiceDetails, null, Session["culture"].ToString());
                grdInvoiceDetails.Columns[9].HeaderText = PartModel;
                Fill_Retentions(ddlRetention); 

                if (IdFactura > 0)
                {
                    ShowInvoice();
                }

                if(COMPRA)
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddAdvances", script.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvancedPayment.aspx", hdfIdFacturaAutoComplete.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);
                else
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddAdvances", script.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvance.aspx", hdfIdFacturaAutoComplete.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);
            }


            if (IdFactura > 0)
                HabilitarCamposCOVE(IdFactura);
        }

        /// <summary>
        /// Event to prepare the page for inserting an invoice.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnNew_OnClick(object sender, EventArgs e)
        {
            CleanControls();
            ShowSearchSection("none");
            ShowHeaderTables("");

            ShowInvoiceDetailsTable("none");

            txtInvoiceDate.Text = DateTime.Now.ToShortDateString();

            //Se muestra y oculta los botones.
            btnSearch.Style.Add("display", "");
            btnNew.Style.Add("display", "none");
            LoadSupplierCustumerDefault();
            TipoCambioFacturaNueva();
            LoadAutogenerateInvoiceNumber();
            LoadInvoiceType();
            Factura factura = new Factura();
            factura.Impuestos = 0;

            tblButtons.Style.Add("display", "none"); //Ocultar tabla de botones de Open,Close,Cut,Authorize

            inicializachecks();
        }

        /// <summary>
        /// Event to make visas the div for searching invoices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            CleanControls();
            ShowSearchSection("");

            ShowHeaderTables("none");
            ShowInvoiceDetailsTable("none");

            //Se muestra y oculta los botones.
            btnSearch.Style.Add("display", "none");
            btnNew.Style.Add("display", "");

            tblButtons.Style.Add("display", "none"); //Ocultar tabla de botones de Open,Close,Cut,Authorize
        }

        /// <summary>
        /// Event to update the currency labels and the exchange rate when the currency changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int IdCurrency = int.Parse(cmbCurrency.SelectedValue);
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                CatCurrencyBLL CurrencyBLL = new CatCurrencyBLL(loginInfo);
                CatCurrency Currency = new CatCurrency();

                DateTime fecha;
                try
                {
                    fecha = calInvoiceDate.SelectedDate;
                }
                catch
                {
                    fecha = DateTime.Now;
                }

                DateTime dtFecha = fecha;
                try
                {
                    Currency = CurrencyBLL.SelectCurrency(IdCurrency, dtFecha);
                    if (Currency.CodigoISO3 != string.Empty)
                    {
                        lblCurrencyConversion.Width = Unit.Pixel(40);
                        txtCurrencyConversion.Width = Unit.Pixel(160);
                        lblCurrencyConversion.Text = "1 " + Currency.CodigoISO3 + " =";
                        lblMonedaSeguros.Text = Currency.CodigoISO3;
                        lblMonedaEmbalajes.Text = Currency.CodigoISO3;
                        lblMonedaOtros.Text = Currency.CodigoISO3;
                        lblMonedaFlete.Text = Currency.CodigoISO3;
                        lblMonedaValorSeguros.Text = Currency.CodigoISO3;
                    }
                    else
                    {
                        lblCurrencyConversion.Width = Unit.Pixel(1);
                        txtCurrencyConversion.Width = Unit.Pixel(200);
                        lblCurrencyConversion.Text = string.Empty;
                    }
                }
                catch (SupplyTrackValidationException es)
                {
                }

                //Verifica si el tipo de cambio de la fecha seleccionada actual es el mismo que el de la base de datos
                TipoCambioBLL TipoCambioBLL = new TipoCambioBLL(loginInfo);
                TipoCambio TipoCambio = TipoCambioBLL.SelectExchangeRate(DateTime.Today);
                txtExchangeRate.Text = TipoCambioBLL.SelectExchangeRate(fecha).TipoDeCambio.ToString();

                //Muestra el Tipo Cambio
                txtExchangeRate.Text = TipoCambio.TipoDeCambio.ToString("N4");

                //Si el tipo de cambio is del Dia
                if (TipoCambio.Current != null && TipoCambio.Current.GetValueOrDefault() && TipoCambio.Current != null)
                    imgWarningCurrency.Visible = false;
                else //Si no
                {
                    imgWarningCurrency.Visible = true;
                }

                txtCurrencyConversion.Text = Currency.Factor.ToString();

            }
            catch (SupplyTrackValidationException es)
            {
            }
        }

        /// <summary>
        /// Event to trigger the selection of an autocomplete item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSelectInvoice_OnClick(object sender, EventArgs e)
        {
            if (IdFactura > 0)
            {
                ShowInvoice();
            }
        }

        /// <summary>
        /// Event called when autogenerate Invoice Number checkbox its checked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void chkAutogenerateInvoiceNumber_OnCheckedChanged(object sender, EventArgs e)
        {
            if (chkAutogenerateInvoiceNumber.Checked)
            {
                txtInvoiceNumber.Text = "";
                txtInvoiceNumber.Enabled = false;
                rfvTxtInvoiceNumber.Enabled = false;
            }
            else
            {
                txtInvoiceNumber.Enabled = true;
                rfvTxtInvoiceNumber.Enabled = true;
            }
        }

        protected FacturasLite ChangeStateCity(FacturasLite obj)
        {
            FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
            FacturasLite FacturaL = obj;
            if (!obj.Compra)
            {
                FacturasLiteBLL.UpdateFacturaLiteStateCityDeliverTo(FacturaL);
                FacturasLiteBLL.UpdateFacturaLiteStateCityReseptor(FacturaL);
            }
            else
            {
                FacturasLiteBLL.UpdateFacturaLiteStateEmisor(FacturaL);
            }

            return FacturaL;
        }

        /// <summary>
        /// Event to update or insert de data of the invoice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            if (Correct_Fields())
            {
                FacturasLite facturaLite = GetData();
                FacturasLiteBLL facturaLiteBLL = new FacturasLiteBLL();

                if (IdFactura > 0)
                {
                    Factura OldFatura = new Factura();
                    FacturaBLL FacturaBLL = new FacturaBLL(getLoginInfo());
                    OldFatura = FacturaBLL.Select(facturaLite.IdFactura);
                    if (OldFatura != null)
                    {
                        if (!string.IsNullOrEmpty(OldFatura.EDocument) && string.IsNullOrEmpty(facturaLite.eDocument))
                        {
                            FacturaBLL.DeleteCOVEFromInvoice(facturaLite.IdFactura); //Borrar
                        }
                        if (string.IsNullOrEmpty(OldFatura.EDocument) && !string.IsNullOrEmpty(facturaLite.eDocument))
                        {
                            FacturaBLL.AddCOVEToInvoice(facturaLite.IdFactura); //Agregar
                        }
                    }

                    #region Update

                    facturaLiteBLL.UpdateFacturaLite(facturaLite);
                    facturaLite = ChangeStateCity(facturaLite);
                    UpdateListsRetention(IdFactura);
                    lblMesaggeOfbtnApply.Text = Resources.SupplyTrack.InvoiceUpdate;
                    txtInvoiceNumber.Text = facturaLite.NumeroFactura;
                    btnPrint.Style.Add("display", "");
                    btnSearch.Style.Add("display", "");
                    trAttachedFiles.Style.Add("display", "");

                    CalcularTotales(facturaLite.IdFactura);
                    CargaTotales();
                    #endregion
                }
                else
                {
                    #region Insert

                    FacturaFinder RepeatedInvoice = new FacturaFinder();

                    RepeatedInvoice.Folio = facturaLite.NumeroFactura;
                    RepeatedInvoice.IdProveedor = facturaLite.IdProveedor;
                    RepeatedInvoice.IdCompania = facturaLite.IdCompania;
                    RepeatedInvoice.Compra = facturaLite.Compra;
                    //Verifica si no hay factura repetida, para que puede ser insertada
                    if (facturaLiteBLL.InvoiceAlreadyExistsLite(RepeatedInvoice).Count == 0)
                    {
                        int idFactura = facturaLiteBLL.InsertFacturaLite(facturaLite);
                        InserListsRetentions(idFactura);
                        hdfIdFacturaAutoComplete.Value = ConvertIntToString(idFactura);
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "updateURLWithNoPostBack", "updateURLWithNoPostBack();", true);
                        txtInvoiceNumber.Text = facturaLite.NumeroFactura;
                        CalcularTotales(idFactura);
                        ShowInvoice();
                        lblMesaggeOfbtnApply.Text = Resources.SupplyTrack.InvoiceCreated;
                    }
                    else //If the Invoice was Repeated , show a message.
                    {
                        lblMessageSupplierCostumerRequired.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                        return;
                    }
                    #endregion
                }
                if (IdFactura > 0)
                {
                    ShowInvoice();
                }
            }
        }

        /// <summary>
        /// Event to trigger a specific invoice to be open.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnOpenInvoice_OnClick(object sender, EventArgs e)
        {
            
            lblHeaderMessagesInvoiceData.Text = string.Empty;
            lblMessage.Text = string.Empty;
            lblMessageSupplierCostumerRequired.Text = string.Empty;
            FacturaBLL FacturaBLL = new FacturaBLL(getLoginInfo());
            FacturaBLL.ReOpen(IdFactura);

            BloquearCampos(false);
            ShowbtnsOpenCloseCancelInvoice('3', "O");

            //Borrando la referencia del documento adjunto en la tabla AttachedFile(motivado por el error: 'La factura ya fue timbrada')
            AttachedFileBLL AttachedFileBLL = new AttachedFileBLL(getLoginInfo());
            AttachedFileBLL.DeleteAttachedFileFromIdFactura(IdFactura, COMPRA ? "PIN" : "SEI");
        }

        /// <summary>
        /// Event to trigger a specific invoice to be cancel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCancelInvoice_OnClick(object sender, EventArgs e)
        {
            if (!LinkInvoice())
            {
                FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
                FacturasLite FacturasLite = new FacturasLite();

                FacturasLite.Status = '3';
                FacturasLite.IndicadorEstado = "C";
                FacturasLite.IdFactura = IdFactura;

                FacturasLiteBLL.UpdateStatusFacturasLite(FacturasLite);

                BloquearCampos(false);
            }
        }

        /// <summary>
        /// Event to trigger a specific invoice to be close.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCloseAuthorizeInvoice_OnClick(object sender, EventArgs e)
        {
            FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
            FacturasLite FacturasLite = new FacturasLite();
            LogActionBLL LogActionBLL = new LogActionBLL(getLoginInfo());
            SettingsBLL SettingsBLL = new SettingsBLL(getLoginInfo());
            Settings settings = new Settings();
            settings = SettingsBLL.SelectCompany(getLoginInfo().IdCompany);

            if (!settings.AllowZeroUnitaryPrice && FacturasLiteBLL.IsZeroUnitaryPriceFromDetail(IdFactura))
            {
                lblMessage.Text = Resources.SupplyTrack.MessageProformaUnitPrice;
            }
            else
            {
                FacturasLite.Status = '3';
                FacturasLite.IndicadorEstado = "F";
                FacturasLite.IdFactura = IdFactura;

                FacturasLiteBLL.UpdateStatusFacturasLite(FacturasLite);
                LogActionBLL.InsertLogAction((int)Brimelor.Shared.Enums.Action.Update, typeof(Factura).ToString() + Resources.SupplyTrack.Close, IdFactura);
                BloquearCampos(false);
                ShowbtnsOpenCloseCancelInvoice('3', "F");
            }
        }

        /// <summary>
        /// Event of the grdInvoiceDetails, to modify the button exceptions information on each item of the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdInvoiceDetails_OnRowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            int iIdDetalleFactura = 0;
            if (int.TryParse(e.Row.Cells[(int)Enum_grdInvoiceDetails.IdDetalleFactura].Text, out iIdDetalleFactura))
            {
                Button btnException = (Button)e.Row.Cells[(int)Enum_grdInvoiceDetails.Exception].FindControl("btnExceptionDetail");

                if (btnException != null)
                {
                    bool hasCritical = false;
                    FacturaDetalleBLL FacturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
                    bool hasException = false;

                    if (COMPRA)
                    {
                        hasException = FacturaDetalleBLL.hasException(iIdDetalleFactura, out hasCritical, Brimelor.Shared.Enums.DocumentGeneralType.FacturaLiteCompra);
                    }
                    else
                    {
                        hasException = FacturaDetalleBLL.hasException(iIdDetalleFactura, out hasCritical, Brimelor.Shared.Enums.DocumentGeneralType.FacturaLiteVenta);
                    }

                    if (hasCritical)
                    {
                        btnException.CssClass = "ExceptionCriticalButton";
                    }
                    else
                    {
                        btnException.CssClass = "ExceptionButton";
                    }
                }
            }
        }

        protected void btnAuthorize_OnClick(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

                string TransformacionTimbre = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                string[] Path = new string[2];
                Path[0] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt");
                Path[1] = Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt");
                string[] Outs = new string[] { Server.MapPath("../../Reportes/Temp/FC" + txtInvoiceNumber.Text + ".pdf") };
                if (COMPRA)
                {
                    FacturaCompraBLL FacturaLiteComp = new FacturaCompraBLL(loginInfo);
                    FacturaLiteComp.Authorize(IdFactura, "", true, TransformacionTimbre, Outs, Path);

                    SupplierPunctuation.PunctuateWithInvoice(IdFactura);
                }
                else
                {
                    FacturaVentaBLL FacturaLiteV = new FacturaVentaBLL(loginInfo);
                    FacturaLiteV.Authorize(IdFactura, "", true, TransformacionTimbre, Outs, Path, false);
                }
                
                //Code written to force the "Authorize" button to disappear.
                ShowbtnsOpenCloseCancelInvoice('1', "F");
            }
            catch (SupplyTrackValidationException en)
            {
            }
        }

        //--------------------------------Retenciones----------------------------------

        protected IList<RelRetentionInvoice> lstRelRetention
        {
            get { return (ViewState["LstRetentions"] as IList<RelRetentionInvoice> ?? (ViewState["LstRetentions"] = new List<RelRetentionInvoice>())) as IList<RelRetentionInvoice>; }
            set { ViewState["LstRetentions"] = value ?? new List<RelRetentionInvoice>(); }
        }

        protected void cuvRepeatedRetention_ServerValidate(object source, ServerValidateEventArgs args)
        {
            int iRetentionInGrid = ((source as CustomValidator) == cuvRepeatedRetention) ? -1 : ((source as CustomValidator).NamingContainer as GridViewRow).RowIndex;
            int iRetentionValue = int.Parse(args.Value);

            args.IsValid = !RelRetentionInvoiceBLL.isRetentionRepeated(lstRelRetention, iRetentionValue, iRetentionInGrid);
        }

        protected void btnAddRetention_Click(object sender, EventArgs e) //Al añadir Retención
        {
            if (!IsValid) return; //Si paso la validación
            LoginInfo userInfo = SupplyTrackPage.getLoginInfo();
            RelRetentionInvoice relRetentionInvoice = new RelRetentionInvoice();
            CatRetentionBLL CatRetentionBLL = new CatRetentionBLL(userInfo);
            //Manda Llamar todos los campos del Usercontrol
            relRetentionInvoice.IdRetention = int.Parse(ddlRetention.SelectedValue);
            relRetentionInvoice.RetentionName = ddlRetention.Items.FindByValue(ddlRetention.SelectedValue).Text;
            relRetentionInvoice.Amount = decimal.Parse(txtAmountRetention.Text);

            lstRelRetention.Add(relRetentionInvoice); //Añadimos a la lista el objeto Created.
            grdRetentions.DataSource = lstRelRetention; //Actualizamos el Grid.
            grdRetentions.DataBind();
            ddlRetention.SelectedIndex = -1; //Limpiamos el Selected del DDL.
            txtAmountRetention.Text = Convert.ToDecimal(0).ToString("N3"); //Limpiamos los Campos siguientes...
            //Obtenemos el total de Retentions y lo actualizamos Correctamente en el grid, esten o no activos.
            FacturaBLL FacturasBLL = new FacturaBLL(getLoginInfo());
            Factura factura = new Factura();
            //Obtiene el monto de Retenciones y Guarda en Objeto Factura con el Monto
            factura = FacturasBLL.SelectValoresFacturas(IdFactura);
            factura.Retenciones = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention);

            IList<DetallesFacturaLite> ListDetallesFacturas = new List<DetallesFacturaLite>();

            FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
            FacturasLite FacturasLite = new FacturasLite();

            FacturasLite.Compra = COMPRA;
            FacturasLite.IdFactura = IdFactura;

            decimal retentionTotal = 0;
            foreach (RelRetentionInvoice r in lstRelRetention)
            {
                retentionTotal += r.Amount;
            }
            lblRetencionesTotales.Text = retentionTotal.ToString("N4");
            udpTotales.Update();
        }

        protected void grdRetentions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if ((e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                {
                    DropDownList ddlRetention = e.Row.FindControl("ddlGrdRetention") as DropDownList;

                    Fill_Retentions(ddlRetention);

                    ddlRetention.SelectedValue = (e.Row.DataItem as RelRetentionInvoice).IdRetention.ToString();
                }
            }
        }

        private void Fill_RetentionsInvoice()
        {
            if (IdFactura > 0)
            {
                IList<RelRetentionInvoice> lstRelInvoiceOrder = new List<RelRetentionInvoice>();
                RelRetentionInvoiceBLL RelInvoiceOrderBLL = new RelRetentionInvoiceBLL(getLoginInfo());

                lstRelInvoiceOrder = RelInvoiceOrderBLL.Select(new RelFinder() { SecondaryId = IdFactura });

                lstRelRetention = lstRelInvoiceOrder;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
        }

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
        /// Obtiene las Retenciones disponibles del catálogo.
        /// </summary>
        /// <returns>Returns a List of Retentions</returns>
        protected IList<CatRetention> getRetentions()
        {
            //Los parámetros de Login y Culture para realizar la query a BD.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CatRetentionBLL RetentionBLL = new CatRetentionBLL(loginInfo);
            CatalogFinder catalogFinder = new CatalogFinder();

            //Obtiene los resultados de la query.
            IList<CatRetention> Retention = null;
            catalogFinder.Culture = loginInfo.Culture;

            try
            {
                Retention = RetentionBLL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException ex) { }

            return Retention ?? new List<CatRetention>();
        }

        /// <summary>
        /// Event for when a specific Retention is on edition mode. | Using the Refresh Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdRetentions_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                grdRetentions.EditIndex = e.NewEditIndex;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex) { }
        }

        /// <summary>
        /// Event when a certain transition in Edition mode is being Cancelled. | Using the Refresh Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdRetentions_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex) { }
        }

        /// <summary>
        /// Event once a transition is being updated. | Using the Refresh Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdRetentions_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo userInfo = SupplyTrackPage.getLoginInfo();

            int iEditedRow = e.RowIndex;
            try
            {
                GridViewRow gridViewRow = grdRetentions.Rows[iEditedRow];
                DropDownList ddlRetention = gridViewRow.FindControl("ddlGrdRetention") as DropDownList;

                lstRelRetention[iEditedRow].IdRetention = int.Parse(ddlRetention.SelectedValue);
                lstRelRetention[iEditedRow].RetentionName = ddlRetention.Items.FindByValue(ddlRetention.SelectedValue).Text;
                lstRelRetention[iEditedRow].Amount = decimal.Parse((gridViewRow.FindControl("txtGrdAmountRetention") as TextBox).Text);

                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();

                decimal retentionTotal = 0;
                foreach (RelRetentionInvoice r in lstRelRetention)
                {
                    retentionTotal += r.Amount;
                }
                lblRetencionesTotales.Text = retentionTotal.ToString("N4");
                udpTotales.Update();

            }
            catch (SupplyTrackValidationException ex)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event when a specific transition is being Deleted. | Using the Refresh Method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdRetentions_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {

                lstRelRetention.RemoveAt(e.RowIndex);
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();

                decimal retentionTotal = 0;
                foreach (RelRetentionInvoice r in lstRelRetention)
                {
                    retentionTotal += r.Amount;
                }
                lblRetencionesTotales.Text = retentionTotal.ToString("N4");
                udpTotales.Update();
            }
            catch (SupplyTrackValidationException ex) { }
        }

        //---------------Methods-------------------------

        #region WebMethods

        /// <summary>
        /// Método para cargar los datos de las localidades.
        /// </summary>
        /// <param name="IdEntity"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static Entidad FillBehalfCompanyData(int IdEntity)
        {
            EntidadBLL EntidadBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder EntidadFinder = new EntidadFinder
            {
                IdEntidad = IdEntity
            };

            IList<Entidad> lstResult = EntidadBLL.SelectByIdUbicacion(EntidadFinder);
            if (lstResult.Count > 0)
            {
                return lstResult[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Método para cargar los datos de las localidades.
        /// </summary>
        /// <param name="IdEntity"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public static Entidad FillDeliverToCompanyData(int IdEntity)
        {
            EntidadBLL EntidadBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder EntidadFinder = new EntidadFinder
            {
                IdEntidad = IdEntity
            };

            IList<Entidad> lstResult = EntidadBLL.SelectByIdUbicacion(EntidadFinder);
            if (lstResult.Count > 0)
            {
                return lstResult[0];
            }
            else
            {
                return null;
            }
        }

        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> FillCustomerForSale(string value)
        {
            FacturasLiteBLL InvoicesLiteBLL = new FacturasLiteBLL();

            IList<Ubicacion> customerSaleInvoice = InvoicesLiteBLL.SelectCustomerSaleInvoice(value);
            return customerSaleInvoice;
        }

        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> FillSupplierForPurchase(string value)
        {
            FacturasLiteBLL InvoicesLiteBLL = new FacturasLiteBLL();

            IList<Ubicacion> supplierPurchaseInvoice = InvoicesLiteBLL.SelectSupplierPurchaseInvoice(value);
            return supplierPurchaseInvoice;
        }

        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> FillSupplierForSaleOrCustomerForPurchase(string value)
        {
            FacturasLiteBLL InvoicesLiteBLL = new FacturasLiteBLL();

            IList<Ubicacion> supplierSaleCustomerPurchase = InvoicesLiteBLL.SelectSupplierSaleCustomerPurchase(value);
            return supplierSaleCustomerPurchase;
        }

        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> FillPortIO(string value)
        {
            FacturasLiteBLL InvoicesLiteBLL = new FacturasLiteBLL();

            IList<Ubicacion> puertoESWS = InvoicesLiteBLL.SelectPuertoESWS(value);
            return puertoESWS;
        }
        #endregion


        /// <summary>
        /// Method to verify if user has access to this form
        /// </summary>
        public void bAccessToForm()
        {
            SecurityBLL securityBLL = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);

            if (COMPRA)
            {
                if (!securityBLL.IsInRole("1694"))//Acceso para Factura Compra
                    Response.Redirect("~/formas/noacceso.aspx");
            }
            else
            {
                if (!securityBLL.IsInRole("1695"))//Acceso para Factura Venta
                    Response.Redirect("~/formas/noacceso.aspx");
            }
        }

        /// <summary>
        /// Method to load the autogenerate Invoice Number checkbox.
        /// </summary>
        public void LoadAutogenerateInvoiceNumber()
        {
            Settings settings = new Settings();
            SettingsBLL settingsBLL = new SettingsBLL(getLoginInfo());

            settings = settingsBLL.SelectCompany(getLoginInfo().IdCompany);

            if (settings != null)
            {
                if (COMPRA)
                {
                    if (settings.ShowAutogeneratePurchaseInvoiceNumberLite)
                    {
                        chkAutogenerateInvoiceNumber.Style.Add("display", "");
                        chkAutogenerateInvoiceNumber.Checked = settings.AutogeneratePurchaseInvoiceNumberLite;
                        txtInvoiceNumber.Enabled = (!settings.AutogeneratePurchaseInvoiceNumberLite); //If the autogenerate is true, the textbox for invoice is disabled.
                        rfvTxtInvoiceNumber.Enabled = false;
                    }
                    else
                    {
                        chkAutogenerateInvoiceNumber.Style.Add("display", "none");
                        rfvTxtInvoiceNumber.Enabled = true;
                    }
                }
                else
                {
                    if (settings.ShowAutogenerateSaleInvoiceNumberLite)
                    {
                        chkAutogenerateInvoiceNumber.Style.Add("display", "");
                        chkAutogenerateInvoiceNumber.Checked = settings.AutogenerateSaleInvoiceNumberLite;
                        txtInvoiceNumber.Enabled = (!settings.AutogenerateSaleInvoiceNumberLite); //If the autogenerate is true, the textbox for invoice is disabled.
                        rfvTxtInvoiceNumber.Enabled = false;
                    }
                    else
                    {
                        chkAutogenerateInvoiceNumber.Style.Add("display", "none");
                        rfvTxtInvoiceNumber.Enabled = true;
                    }
                }
            }
            else
            {
                chkAutogenerateInvoiceNumber.Style.Add("display", "none");
                rfvTxtInvoiceNumber.Enabled = true;
                txtInvoiceNumber.Enabled = true;

            }
        }

        /// <summary>
        /// Method to load the data of the invoice type DDL.
        /// </summary>
        public void LoadInvoiceType()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            //Se cargan los Tipo de Factura.
            CatInvoiceTypeBLL InvoiceTypeBLL = new CatInvoiceTypeBLL(loginInfo);
            CatalogFinder InvoiceTypeCatalogFinder = new CatalogFinder() { Culture = loginInfo.Culture, IdCompany = loginInfo.IdCompany };

            ddlTypeOfInvoice.DataTextField = "Name";
            ddlTypeOfInvoice.DataValueField = "Code";
            ddlTypeOfInvoice.DataSource = InvoiceTypeBLL.Select(InvoiceTypeCatalogFinder);

            ddlTypeOfInvoice.DataBind();
            if (ddlTypeOfInvoice.Items.FindByValue(GetSupplier_InvoiceType()) == null)
                ddlTypeOfInvoice.SelectedValue = "-";
            else if (GetSupplier_InvoiceType() == "-")
                ddlTypeOfInvoice.SelectedIndex = 1;
            else
                ddlTypeOfInvoice.SelectedValue = GetSupplier_InvoiceType();
        }

        /// <summary>
        /// Method to load the supplier default document type.
        /// </summary>
        /// <returns></returns>
        private string GetSupplier_InvoiceType()
        {
            EntidadBLL entityBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder entityFinder = new EntidadFinder();
            entityFinder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());

            IList<Entidad> lstEntity = entityBLL.SelectentityById(entityFinder);

            if (lstEntity[0].IdDefaultInvoiceType.HasValue)
            {
                CatInvoiceTypeBLL catInvoiceTypeBLL = new CatInvoiceTypeBLL(getLoginInfo());
                CatalogFinder catalogFinder = new CatalogFinder();
                catalogFinder.IdCatalog = lstEntity[0].IdDefaultInvoiceType;
                IList<CatInvoiceType> lstCatType = catInvoiceTypeBLL.Select(catalogFinder);
                return lstCatType[0].Code;
            }
            else
            {
                return "-";
            }
        }

        /// <summary>
        /// Method to Fill the Currencies.
        /// </summary>
        protected void Fill_Currencies()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            CatCurrencyBLL CurrencyBLL = new CatCurrencyBLL(loginInfo);
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.Culture = Session["culture"].ToString();

            IList<CatCurrency> lstCat = new List<CatCurrency>();
            try
            {
                lstCat = CurrencyBLL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException es)
            {
            }

            //Fill currency dropdownlist
            cmbCurrency.Fill(lstCat, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, "NoHayRegistros");
        }

        /// <summary>
        /// Method to Fill the Incoterms.
        /// </summary>
        protected void Fill_Incoterms()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            CatIncotermBLL IncotermBLL = new CatIncotermBLL(loginInfo);
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.Culture = Session["culture"].ToString();

            IList<CatIncoterm> lstCat = new List<CatIncoterm>();
            try
            {
                lstCat = IncotermBLL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException es)
            {
            }

            //Fill Incoterm dropdownlist
            cmbIncoterm.Fill(lstCat, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, "NoHayRegistros");
        }

        /// <summary>
        /// Method to obtain the Supplier/Customer Location.
        /// </summary>
        public void LoadSupplierCustumerDefault()
        {
            EntidadFinder locationFinder = new EntidadFinder() { IdEntidad = LoginInfo.CurrentLoginInfo.IdCompany };

            FacturasLiteBLL locationsBLL = new FacturasLiteBLL();
            Ubicacion supplierCustumerDefault = locationsBLL.SelectDefaultLocation(locationFinder);

            //If the location did not return any registry, do nothing else.
            if (supplierCustumerDefault != null)
            {
                if (COMPRA)
                {
                    hdnCustomerId.Value = supplierCustumerDefault.IdEntidad > 0 ? supplierCustumerDefault.IdEntidad.ToString() : "";
                    hdnCustomerLocationId.Value = supplierCustumerDefault.IdUbicacion > 0 ? supplierCustumerDefault.IdUbicacion.ToString() : "";
                    txtCustomerLocationNumber.Text = supplierCustumerDefault.NumeroUbicacion;

                    lblCustomerNumber.Text = supplierCustumerDefault.NumeroUbicacion;
                    lblCustomerCorporateName.Text = supplierCustumerDefault.RazonSocial;
                    lblCustomerTaxIDNumber.Text = supplierCustumerDefault.RFC;
                    lblCustomerLocationType.Text = supplierCustumerDefault.TipoUbicacion;
                    lblCustomerAddress.Text = supplierCustumerDefault.Domicilio;
                    lblCustomerCityZipCode.Text = supplierCustumerDefault.Ciudad + " / " + supplierCustumerDefault.CP;
                    lblCustomerState.Text = supplierCustumerDefault.Estado;
                    lblCustomerCountry.Text = supplierCustumerDefault.Pais;
                }

                else
                {
                    hdnSupplierId.Value = supplierCustumerDefault.IdEntidad > 0 ? supplierCustumerDefault.IdEntidad.ToString() : "";
                    hdnSupplierLocationId.Value = supplierCustumerDefault.IdUbicacion > 0 ? supplierCustumerDefault.IdUbicacion.ToString() : "";
                    txtSuplierLocationNumber.Text = supplierCustumerDefault.NumeroUbicacion;

                    lblSupplierLocationNumber.Text = supplierCustumerDefault.NumeroUbicacion;
                    lblSupplierCorporateName.Text = supplierCustumerDefault.RazonSocial;
                    lblSupplierTaxIdNumber.Text = supplierCustumerDefault.RFC;
                    lblSupplierLocationType.Text = supplierCustumerDefault.TipoUbicacion;
                    lblSupplierAddress.Text = supplierCustumerDefault.Domicilio;
                    lblSupplierCityZipCode.Text = supplierCustumerDefault.Ciudad + " / " + supplierCustumerDefault.CP;
                    lblSupplierState.Text = supplierCustumerDefault.Estado;
                    lblSupplierCountry.Text = supplierCustumerDefault.Pais;
                }
            }
        }

        /// <summary>
        /// Method to show the table the contains Autocomplete search.
        /// </summary>
        /// <param name="mostrar"></param>
        public void ShowHeaderTables(string mostrar)
        {
            tblInvoiceHeaderTitle.Style.Add("display", mostrar);
            tblInvoiceHeader.Style.Add("display", mostrar);

            tblSupplierCustomerLocationTitle.Style.Add("display", mostrar);
            tblSupplierCustomerLocation.Style.Add("display", mostrar);

            tblOtherDataPortTitle.Style.Add("display", mostrar);
            tblOtherDataPort.Style.Add("display", mostrar);


            tblTotalesTitle.Style.Add("display", mostrar);
            tblTotales.Style.Add("display", mostrar);

            if (IdFactura > 0)
            {
                tblButtons.Style.Add("display", mostrar); //Ocultar tabla de botones de Open,Close,Cut,Authorize
            }
        }

        /// <summary>
        /// Method to show the table that contains details of an invoice.
        /// </summary>
        /// <param name="mostrar"></param>
        public void ShowInvoiceDetailsTable(string mostrar)
        {
            tblInvoiceDetailsTitle.Style.Add("display", mostrar);
            tblInvoiceDetails.Style.Add("display", mostrar);
            tblButtonsAdd.Style.Add("display", mostrar);
        }

        /// <summary>
        /// Method to show the table that contains Autocomplete search for invoices.
        /// </summary>
        /// <param name="mostrar"></param>
        public void ShowSearchSection(string mostrar)
        {
            tblSearchInvoicesTitle.Style.Add("display", mostrar);
            tblSearchInvoices.Style.Add("display", mostrar);
            txtSearchInvoicesAutoComplete.Text = string.Empty;
        }

        /// <summary>
        /// Method to initialize all the controls.
        /// </summary>
        public void CleanControls()
        {
            txtAutoCompBuyer.Text = string.Empty;
            txtCompanyShipperAuto.Text = string.Empty;
            txtControlNumber.Text = string.Empty;
            txtCOVE.Text = string.Empty;
            txtCurrencyConversion.Text = string.Empty;
            txtCustomerLocationNumber.Text = string.Empty;
            txtDeliverTo.Text = string.Empty;
            txtExchangeRate.Text = string.Empty;
            txtInvoiceDate.Text = string.Empty;
            txtInvoiceNumber.Text = string.Empty;
            txtObservations.Text = string.Empty;
            txtSearchInvoicesAutoComplete.Text = string.Empty;
            txtSuplierLocationNumber.Text = string.Empty;
            txtUUID.Text = string.Empty;
            txtDestination.Text = string.Empty;

            hdfIdFacturaAutoComplete.Value = "-1";
            hdnCustomerId.Value = string.Empty;
            hdnCustomerLocationId.Value = string.Empty;
            hdnDestinationLocationId.Value = string.Empty;
            hdnDestinationId.Value = string.Empty;
            hdnIdCompanyShipper.Value = string.Empty;
            hdnIdDeliverTo.Value = string.Empty;
            hdnSupplierId.Value = string.Empty;
            hdnSupplierLocationId.Value = string.Empty;

            cmbCurrency.SelectedIndex = -1;
            cmbIncoterm.SelectedIndex = -1;

            lblSupplierLocationNumber.Text = string.Empty;
            lblSupplierCorporateName.Text = string.Empty;
            lblSupplierTaxIdNumber.Text = string.Empty;
            lblSupplierLocationType.Text = string.Empty;
            lblSupplierAddress.Text = string.Empty;
            lblSupplierCityZipCode.Text = string.Empty;
            lblSupplierState.Text = string.Empty;
            lblSupplierCountry.Text = string.Empty;

            lblCustomerNumber.Text = string.Empty;
            lblCustomerCorporateName.Text = string.Empty;
            lblCustomerTaxIDNumber.Text = string.Empty;
            lblCustomerLocationType.Text = string.Empty;
            lblCustomerAddress.Text = string.Empty;
            lblCustomerCityZipCode.Text = string.Empty;
            lblCustomerState.Text = string.Empty;
            lblCustomerCountry.Text = string.Empty;

            lblDeliverToCorporateName.Text = string.Empty;
            lblDeliverToAddress.Text = string.Empty;
            lblDeliverToCityZipCode.Text = string.Empty;
            lblDeliverToState.Text = string.Empty;
            lblDeliverToCountry.Text = string.Empty;

            lblCompanyShipperCorporateName.Text = string.Empty;
            lblCompanyShipperAddress.Text = string.Empty;
            lblCompanyShipperCityZipCode.Text = string.Empty;
            lblCompanyShipperState.Text = string.Empty;
            lblCompanyShipperCountry.Text = string.Empty;

            lblDestinationNumber.Text = string.Empty;
            lblDestinationCorporateName.Text = string.Empty;
            lblDestinationLocationType.Text = string.Empty;
            lblDestinationAddress.Text = string.Empty;
            lblDestinationCityZipCode.Text = string.Empty;
            lblDestinationState.Text = string.Empty;
            lblDestinationCountry.Text = string.Empty;
            btnPrint.Style.Add("display", "none");
            lblMonedaEmbalajes.Text = string.Empty;

            BloquearCampos(true);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "URLSinIdFactura", "URLSinIdFactura();", true);
            FillObjects.FillOboutGrid(grdInvoiceDetails, null, Session["culture"].ToString());
            lblHeaderMessagesInvoiceData.Text = string.Empty;
            lblMesaggeOfbtnApply.Text = string.Empty;
            lblMessageSupplierCostumerRequired.Text = string.Empty;
            lblCurrencyConversion.Width = Unit.Pixel(1);
            lblCurrencyConversion.Text = string.Empty;
            trAttachedFiles.Style.Add("display", "none");

            txtPesoNetoTotal.Text = "0.0000";
            txtPesoBrutoTotal.Text = "0.0000";
            txtValorSeguros.Text = "0.0000";
            txtSeguros.Text = "0.0000";
            txtFlete.Text = "0.0000";
            txtEmbalajes.Text = "0.0000";
            txtOtros.Text = "0.0000";
            txtAdvances.Text = "0.0000";
            lblTotalMaterialesValor.Text = "0.0000";
            lblValorAgregadoValue.Text = "0.0000";
            lblRetencionesTotales.Text = "0.0000";
            lblImpuestosTotales.Text = "0.0000";
            lblTotalFactorMonedaTotal.Text = "0.0000";
            lblTotalDolares.Text = "0.0000";

            grdRetentions.DataSource = null;
            grdRetentions.DataBind();

            lstRelRetention = null;

            chkFungeCertificadoOrigen.Checked = false;
            txtNumeroExportadorAutorizado.Text = string.Empty;
            txtRefServicioAlmacen.Text = string.Empty;
        }

        /// <summary>
        /// Method to fill the exchange rate ddl
        /// </summary>
        public void TipoCambioFacturaNueva()
        {
            //Verifica si el tipo de cambio de la fecha seleccionada actual es el mismo que el de la base de datos
            TipoCambioBLL TipoCambioBLL = new TipoCambioBLL(SupplyTrackPage.getLoginInfo());
            TipoCambio TipoCambio = TipoCambioBLL.SelectExchangeRate(DateTime.Now);
            txtExchangeRate.Text = TipoCambio.TipoDeCambio.ToString("N4");
            //Si el tipo de cambio is del Dia
            if (TipoCambio.Current != null && TipoCambio.Current.GetValueOrDefault() && TipoCambio.Current != null)
                imgWarningCurrency.Visible = false;
            else //Si no
                imgWarningCurrency.Visible = true;
        }

        /// <summary>
        /// Method to fill the label of the ExchangeRate textbox.
        /// </summary>
        public void FillLabelCurrency()
        {
            SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
            int idCurrency = oSettingsBLL.SelectIdCurrency(getLoginInfo().IdCompany);

            if (idCurrency == -1)
            {
                return;
            }

            CatCurrencyBLL oCatCurrencyBLL = new CatCurrencyBLL(getLoginInfo());
            CatCurrency oCatCurrency = new CatCurrency();

            IList<Settings> lstSettings = oSettingsBLL.Select(new Settings() { IdCompany = getLoginInfo().IdCompany, IdCurrency = idCurrency });

            if (lstSettings.Count > 0 && lstSettings[0].ExchangeRateCurrency > 0)
            {
                oCatCurrency = oCatCurrencyBLL.SelectCurrency(lstSettings[0].ExchangeRateCurrency, DateTime.Now);
            }

            if (oCatCurrency != null && oCatCurrency.CodigoISO3 != string.Empty)
            {
                lblExchangeCurrency.Text = oCatCurrency.CodigoISO3;
                lblExchangeCurrency.Width = Unit.Pixel(25);
                txtExchangeRate.Width = Unit.Pixel(160);
            }

        }

        /// <summary>
        /// Method to call funcions for fill the table invoice header with information.
        /// </summary>
        public void ShowInvoice()
        {
            ShowHeaderTables("");
            ShowInvoiceDetailsTable("");

            btnSearch.Style.Add("display", ""); //Mostrar boton de Busqueda de Nuevo.

            ShowInvoiceHeader();
            ShowInvoiceDetails();
            LoadAutogenerateInvoiceNumber();

            if (IsFacturaModulated(IdFactura))
            {
                BloquearCampos(false);
            }
            Fill_RetentionsInvoice();
            CargaTotales();
            ShowTotals();
            HabilitarCamposCOVE(IdFactura);

        }

        /// <summary>
        /// Method to fill the fields with the invoice header information.
        /// </summary>
        public void ShowInvoiceHeader()
        {
            if (IdFactura > 0)
            {
                FacturasLite facturaLite = new FacturasLite();
                FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
                facturaLite = FacturasLiteBLL.SelectInvoiceComplete(IdFactura, COMPRA);

                if (facturaLite.Compra)
                {
                    chkCityImpor1.Visible = false;
                    chkStateImpor2.Visible = false;
                    chkCityImpor2.Visible = false;
                    chlStateImpor2.Visible = false;
                    chkCity.Visible = true;
                    chkState.Visible = true;
                    lblCityImpor1.Visible = false;
                    lblStateImpor2.Visible = false;
                    lblCityImpor2.Visible = false;
                    lblStateImpor3.Visible = false;
                    lblCity.Visible = true;
                    lblState.Visible = true;
                }
                else
                {
                    chkCityImpor1.Visible = true;
                    chkStateImpor2.Visible = true;
                    chkCityImpor2.Visible = true;
                    chlStateImpor2.Visible = true;
                    chkCity.Visible = false;
                    chkState.Visible = false;
                    lblCityImpor1.Visible = true;
                    lblStateImpor2.Visible = true;
                    lblCityImpor2.Visible = true;
                    lblStateImpor3.Visible = true;
                    lblCity.Visible = false;
                    lblState.Visible = false;
                }


                if (facturaLite != null)
                {
                    hdfIdFacturaAutoComplete.Value = IdFactura.ToString();
                    txtInvoiceNumber.Text = facturaLite.NumeroFactura;
                    txtInvoiceDate.Text = facturaLite.FechaFactura.ToShortDateString();
                    txtControlNumber.Text = facturaLite.NoControl;
                    ddlTypeOfInvoice.SelectedValue = facturaLite.Tipo.ToString();

                    txtUUID.Text = facturaLite.UUID;
                    txtCOVE.Text = facturaLite.eDocument;
                    chkFungeCertificadoOrigen.Checked = facturaLite.FungeCertificadoOrigen;
                    txtNumeroExportadorAutorizado.Text = facturaLite.NumeroExportadorAutorizado;
                    txtRefServicioAlmacen.Text = facturaLite.RefServicioAlmacen;

                    //SupplierLocation
                    txtSuplierLocationNumber.Text = facturaLite.EmisorNumeroUbicacion;
                    hdnSupplierId.Value = COMPRA ? facturaLite.IdProveedor.ToString() : facturaLite.IdCompania.ToString();
                    hdnSupplierLocationId.Value = COMPRA ? facturaLite.IdUbicacionProveedor.ToString() : facturaLite.IdUbicacionCompania.ToString();

                    lblSupplierLocationNumber.Text = facturaLite.EmisorNumeroUbicacion;
                    lblSupplierCorporateName.Text = facturaLite.EmisorRazonSocial;
                    lblSupplierTaxIdNumber.Text = facturaLite.EmisorTaxId;
                    lblSupplierLocationType.Text = facturaLite.EmisorTipoUbicacion;
                    lblSupplierAddress.Text = facturaLite.EmisorStreet + " " + facturaLite.EmisorExtNumber + " " + facturaLite.EmisorIntNumber + " " + facturaLite.EmisorNeighborhood;
                    lblSupplierCityZipCode.Text = facturaLite.EmisorCiudad + " " + facturaLite.EmisorCodigoPostal;
                    lblSupplierState.Text = facturaLite.EmisorEstado;
                    lblSupplierCountry.Text = facturaLite.EmisorPais;
                    chkCity.Checked = facturaLite.SentCity;
                    chkState.Checked = facturaLite.SentState;


                    //CustomerLocation
                    txtCustomerLocationNumber.Text = facturaLite.ReceptorNumeroUbicacion;
                    hdnCustomerId.Value = facturaLite.IdCliente.ToString();
                    hdnCustomerLocationId.Value = facturaLite.IdUbicacionCliente.ToString();

                    lblCustomerNumber.Text = facturaLite.ReceptorNumeroUbicacion;
                    lblCustomerCorporateName.Text = facturaLite.ReceptorRazonSocial;
                    lblCustomerTaxIDNumber.Text = facturaLite.ReceptorTaxId;
                    lblCustomerLocationType.Text = facturaLite.ReceptorTipoUbicacion;
                    lblCustomerAddress.Text = facturaLite.ReceptorStreet + " " + facturaLite.ReceptorExtNumber + " " + facturaLite.ReceptorIntNumber + " " + facturaLite.ReceptorNeighborhood;
                    lblCustomerCityZipCode.Text = facturaLite.ReceptorCiudad + " " + facturaLite.ReceptorCodigoPostal;
                    lblCustomerState.Text = facturaLite.ReceptorEstado;
                    lblCustomerCountry.Text = facturaLite.ReceptorPais;
                    chkCityImpor1.Checked = facturaLite.SentCity;
                    chkStateImpor2.Checked = facturaLite.SentState;

                    //DeliverTo
                    txtDeliverTo.Text = facturaLite.UbicacionDeliverTo;
                    hdnIdDeliverTo.Value = facturaLite.IdDeliverTo > 0 && facturaLite.IdDeliverTo != null ? facturaLite.IdDeliverTo.ToString() : "";

                    lblDeliverToCorporateName.Text = facturaLite.DeliverToRazonSocial;
                    lblDeliverToAddress.Text = facturaLite.DeliverToStreet + " " + facturaLite.DeliverToExtNumber + " " + facturaLite.DeliverToIntNumber + " " + facturaLite.DeliverToNeighborhood;
                    lblDeliverToCityZipCode.Text = facturaLite.DeliverToCiudad + " " + facturaLite.DeliverToCodigoPostal;
                    lblDeliverToState.Text = facturaLite.DeliverToEstado;
                    lblDeliverToCountry.Text = facturaLite.DeliverToPais;
                    chkCityImpor2.Checked = facturaLite.SentCity2;
                    chlStateImpor2.Checked = facturaLite.SentState2;

                    //CompanyShipper
                    txtCompanyShipperAuto.Text = facturaLite.UbicacionCompanyShipper;
                    hdnIdCompanyShipper.Value = facturaLite.IdCompanyShipper > 0 && facturaLite.IdCompanyShipper != null ? facturaLite.IdCompanyShipper.ToString() : "";

                    lblCompanyShipperCorporateName.Text = facturaLite.CompanyShipperRazonSocial;
                    lblCompanyShipperAddress.Text = facturaLite.CompanyShipperStreet + " " + facturaLite.CompanyShipperExtNumber + " " + facturaLite.CompanyShipperIntNumber + " " + facturaLite.CompanyShipperNeighborhood;
                    lblCompanyShipperCityZipCode.Text = facturaLite.CompanyShipperCiudad + " " + facturaLite.CompanyShipperCodigoPostal;
                    lblCompanyShipperState.Text = facturaLite.CompanyShipperEstado;
                    lblCompanyShipperCountry.Text = facturaLite.CompanyShipperPais;

                    //Destination
                    txtDestination.Text = facturaLite.PuertoNumeroUbicacion;

                    hdnDestinationLocationId.Value = facturaLite.IdUbicacion > 0 ? facturaLite.IdUbicacion.ToString() : "";
                    hdnDestinationId.Value = facturaLite.IdEntidadDestino > 0 && facturaLite.IdEntidadDestino != null ? facturaLite.IdEntidadDestino.ToString() : "";

                    lblDestinationNumber.Text = facturaLite.PuertoNumeroUbicacion;
                    lblDestinationCorporateName.Text = facturaLite.PuertoRazonSocial;
                    lblDestinationLocationType.Text = facturaLite.PuertoTipoUbicacion;
                    lblDestinationAddress.Text = facturaLite.PuertoDireccion;
                    lblDestinationCityZipCode.Text = facturaLite.PuertoCiudad + " " + facturaLite.PuertoCodigoPostal;
                    lblDestinationState.Text = facturaLite.PuertoEstado;
                    lblDestinationCountry.Text = facturaLite.PuertoPais;

                    cmbCurrency.SelectedValue = facturaLite.IdMoneda.ToString();
                    txtCurrencyConversion.Width = Unit.Pixel(200);
                    txtCurrencyConversion.Text = facturaLite.FactorMoneda.ToString();
                    txtExchangeRate.Width = Unit.Pixel(160);
                    txtExchangeRate.Text = facturaLite.TipoCambio.ToString();
                    FillCustomerSupplierLogin(facturaLite.Login);
                    cmbIncoterm.SelectedValue = facturaLite.IdIncoterm.ToString();
                    txtObservations.Text = facturaLite.Observaciones;

                    ShowbtnsOpenCloseCancelInvoice(facturaLite.Status, facturaLite.IndicadorEstado);
                    btnPrint.Style.Add("display", "");
                    trAttachedFiles.Style.Add("display", "");
                }
                else
                {
                    lblHeaderMessagesInvoiceData.Text = Resources.SupplyTrack.InvoiceNotFound;
                    ShowSearchSection("");
                    ShowHeaderTables("none");
                    ShowInvoiceDetailsTable("none");

                    //Se muestra y oculta los botones.
                    btnSearch.Style.Add("display", "none");
                    btnNew.Style.Add("display", "");

                    tblButtons.Style.Add("display", "none"); //Ocultar tabla de botones de Open,Close,Cut,Authorize
                }
            }
        }

        /// <summary>
        /// Method to fill the gridview with the invoice detail information.
        /// </summary>
        private void ShowInvoiceDetails()
        {
            if (IdFactura > 0)
            {
                FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
                IList<DetallesFacturaLite> lstInvoicesDetails = FacturasLiteBLL.SelectInvoiceDetailsLite(IdFactura, COMPRA);

                if (lstInvoicesDetails != null && lstInvoicesDetails.Count > 0)
                {
                    FillObjects.FillOboutGrid(grdInvoiceDetails, lstInvoicesDetails, Session["culture"].ToString());
                }
                else
                {
                    FillObjects.FillOboutGrid(grdInvoiceDetails, null, Session["culture"].ToString());
                }

                grdInvoiceDetails.Columns[9].HeaderText = PartModel;
                CalculateAmountTaxesTotal();
            }
        }

        /// <summary>
        /// Method to trigger the filling of the gridview with information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnShowInvoiceDetails_OnClick(object sender, EventArgs e)
        {
            ShowInvoiceDetails();
            CalcularPesosEncabezadoFactura(IdFactura);
            CargaTotales();
            ShowTotals();
        }

        /// <summary>
        /// Method to update the Amount of taxes on the table.
        /// </summary>
        private void CalculateAmountTaxesTotal()
        {
            FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
            lblImpuestos.Text = FacturasLiteBLL.SelectSumTaxes(IdFactura).ToString("N4");
            lblTotalMateriales.Text = FacturasLiteBLL.SelectSumTotal(IdFactura).ToString("N4");
            lblValorAgregado.Text = FacturasLiteBLL.SelectSumValorAgregadoUnitario(IdFactura).ToString("N4");
        }

        /// <summary>
        /// Method to verify that required fields are not empty.
        /// </summary>
        /// <returns></returns>
        protected bool Correct_Fields()
        {
            lblMessageSupplierCostumerRequired.Text = string.Empty;

            if (hdnSupplierLocationId.Value.Equals(string.Empty) || hdnSupplierId.Value.Equals(string.Empty))
            {
                lblMessageSupplierCostumerRequired.Text += Resources.SupplyTrack.Supplier + Resources.SupplyTrack.Required + "<br/>";
                txtSuplierLocationNumber.Text = "";
            }
            if (hdnCustomerLocationId.Value.Equals(string.Empty) || hdnCustomerId.Value.Equals(string.Empty))
            {
                lblMessageSupplierCostumerRequired.Text += Resources.SupplyTrack.Customer + Resources.SupplyTrack.Required + "<br/>";
                txtCustomerLocationNumber.Text = "";
            }

            if (hdnDestinationLocationId.Value.Equals(string.Empty) || hdnDestinationId.Value.Equals(string.Empty))
            {
                lblMessageSupplierCostumerRequired.Text += Resources.SupplyTrack.Destination + Resources.SupplyTrack.Required + "<br/>";
                txtDestination.Text = "";
            }

            return lblMessageSupplierCostumerRequired.Text.Equals(string.Empty);

        }

        /// <summary>
        /// Method to toggle between open or close the Invoice , and store the Invocie status.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="indicadorEstado"></param>
        public void ShowbtnsOpenCloseCancelInvoice(char status, string indicadorEstado)
        {
            if (IdFactura > 0)
            {
                if (indicadorEstado != "O" && bPermisoOpenInvoice())
                {
                    btnOpenInvoice.Visible = true;
                    btnCloseAuthorizeInvoice.Visible = false;
                    btnCancelInvoice.Enabled = false;

                    btnAuthorize.Visible = true;
                }
                else
                {
                    btnOpenInvoice.Visible = false;
                    btnAuthorize.Visible = false;

                    if (bPermisoCloseAuthorizeInvoice())
                    {
                        btnCloseAuthorizeInvoice.Visible = true;
                        btnCancelInvoice.Enabled = true;
                    }
                    else
                    {
                        btnCloseAuthorizeInvoice.Visible = false;
                    }
                }

                if (indicadorEstado == "C")
                {
                    BloquearCampos(false);
                }
                else
                {
                    btnCancelInvoice.Visible = bPermisoCancelInvoice();
                }

                if (indicadorEstado == "F" && !IsFacturaModulated(IdFactura))
                {
                    BloquearCampos(false);
                    btnOpenInvoice.Enabled = true;
                    btnAuthorize.Enabled = true;
                }
                else if (indicadorEstado != "C" && !IsFacturaModulated(IdFactura))
                {
                    BloquearCampos(true);
                    btnOpenInvoice.Enabled = false;
                }

                FacturaBLL FacturaBLL = new FacturaBLL(getLoginInfo());
                if (FacturaBLL.TieneCOVE(IdFactura) == null)
                {
                    btnOpenInvoice.Enabled = true;
                }

                //Botón Autorizar Visible
                if (indicadorEstado == "F" && status == '3' && bPermisoCloseAuthorizeInvoice())
                    btnAuthorize.Visible = true;
                else
                    btnAuthorize.Visible = false;
            }
            else
            {
                btnOpenInvoice.Visible = false;
                btnCloseAuthorizeInvoice.Visible = false;
                btnCancelInvoice.Visible = false;
                btnAuthorize.Visible = false;
            }
        }

        /// <summary>
        /// Method to trigger column and controls on the table.
        /// </summary>
        /// <param name="IdFactura"></param>
        private void HabilitarCamposCOVE(int IdFactura)
        {
            FacturaBLL factBLL = new FacturaBLL(getLoginInfo());
            if (!IsFacturaModulated(IdFactura))
            {
                if (!string.IsNullOrEmpty(factBLL.TieneCOVE(IdFactura)))
                {
                    if (!factBLL.FacturaxPedimentosPagados(IdFactura))
                    {
                        btnApply.Enabled = true;
                        txtDestination.Enabled = true;
                        cmbIncoterm.Enabled = true;
                        txtValorSeguros.Enabled = true;
                        txtSeguros.Enabled = true;
                        txtFlete.Enabled = true;
                        txtEmbalajes.Enabled = true;
                        txtOtros.Enabled =true;
                        btnOpenInvoice.Enabled = false;
                        if (!factBLL.FacturaxEmbarque(IdFactura))
                        {
                        }
                        else
                        {
                            btnOpenInvoice.Enabled = false;
                        }
                    }
                    else
                    {
                        btnApply.Enabled = btnOpenInvoice.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Verify if the is related with a Pedimento that is partial
        /// </summary>
        /// <returns></returns>
        public bool LinkInvoice()
        {
            bool bPedimentoParcial = false;
            FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();

            if (FacturasLiteBLL.SelectInvoiceRelatedImpExpForm(IdFactura))
            {
                bPedimentoParcial = true;
                FacturaCompraBLL FacturaBLL = new FacturaCompraBLL(getLoginInfo());
                string numeroPedimento = FacturaBLL.ImportExportFormRelated(IdFactura).NumeroPedimento;
                lblMessage.Text = Resources.SupplyTrack.InvoiceRelatedImpExpForm.Replace("#PedimentoNumbers#", numeroPedimento);
            }

            if (FacturasLiteBLL.SelectInvoiceRelatedToPartialShipment(IdFactura))
            {
                bPedimentoParcial = true;
                lblMessage.Text = Resources.SupplyTrack.InvoiceRelatedToPartialShipment;
            }

            return bPedimentoParcial;
        }

        /// <summary>
        /// Method to check the user permission level for open invoice.
        /// </summary>
        /// <returns></returns>
        public bool bPermisoOpenInvoice()
        {
            SecurityBLL securityBLL = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);
            bool bResult = false;
            if (COMPRA)
            {
                if (securityBLL.IsInRole("1697"))//Acceso para Abrir(OpenInvoice) la Factura Compra
                    bResult = true;
            }
            else
            {
                if (securityBLL.IsInRole("1700"))//Acceso para Abrir(OpenInvoice) la Factura Venta
                    bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Method to check the user permission level for cancel invoice.
        /// </summary>
        /// <returns></returns>
        public bool bPermisoCancelInvoice()
        {
            SecurityBLL securityBLL = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);
            bool bResult = false;
            if (COMPRA)
            {
                if (securityBLL.IsInRole("1698"))//Acceso para Cancelar(CancelInvoice) la Factura Compra
                    bResult = true;
            }
            else
            {
                if (securityBLL.IsInRole("1701"))//Acceso para Cancelar(CancelInvoice) la Factura Venta
                    bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Method to check the user permission level for close invoice.
        /// </summary>
        /// <returns></returns>
        public bool bPermisoCloseAuthorizeInvoice()
        {
            SecurityBLL securityBLL = new SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);
            bool bResult = false;
            if (COMPRA)
            {
                if (securityBLL.IsInRole("1699"))//Acceso para Cerrar y/o Autorizar la Factura Compra
                    bResult = true;
            }
            else
            {
                if (securityBLL.IsInRole("1702"))//Acceso para Cerrar y/o Autorizar la Factura Venta
                    bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Method to fill the Supplier/Customer user controls.
        /// </summary>
        /// <param name="login"></param>
        public void FillCustomerSupplierLogin(string login)
        {
            string strLogin = login.ToString().ToUpper();
            int iLogin = 0;
            bool bResult = false;
            bResult = int.TryParse(strLogin, out iLogin);

            if (bResult) strLogin = login.ToString().ToUpper();

            IList<User> lstusuario = new List<User>();
            UserFinder usuarioFinder = new UserFinder();
            UserBLL usuarioBLL = new UserBLL(SupplyTrackPage.getLoginInfo());

            if (string.IsNullOrEmpty(strLogin))
            {
                txtAutoCompBuyer.Clear();
            }
            else
            {
                usuarioFinder.Login = strLogin;
                lstusuario = usuarioBLL.SelectByLogin(usuarioFinder);

                if (lstusuario.Count > 0)
                {
                    txtAutoCompBuyer.valueID = lstusuario[0].Login;
                    txtAutoCompBuyer.Text = lstusuario[0].Name;
                }
            }
        }

        /// <summary>
        /// Obtiene las Retenciones del catálogo con la cultura de la sesión.
        /// </summary>
        /// <returns>Returns a List of Retentions</returns>
        private IList<CatRetention> get_Retentions()
        {
            //Los parámetros de Login y Culture para realizar la query a BD.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CatRetentionBLL RetentionBLL = new CatRetentionBLL(loginInfo);
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.Culture = Session["culture"].ToString();

            //Obtiene los resultados de la query.
            IList<CatRetention> Retention = new List<CatRetention>();
            try
            {
                Retention = RetentionBLL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException es)
            {
            }

            return Retention;
        }

        /// <summary>
        /// Method to capture the form data of the invoice.
        /// </summary>
        /// <returns></returns>
        public FacturasLite GetData()
        {
            FacturasLite facturasLite = new FacturasLite();
            FacturaBLL FacturaBLL = new FacturaBLL(getLoginInfo());
            facturasLite.IdFactura = IdFactura;
            facturasLite.Compra = COMPRA;
            facturasLite.NumeroFactura = GetNoFactura();
            facturasLite.Tipo = System.Convert.ToChar(ddlTypeOfInvoice.SelectedValue);
            facturasLite.FechaFactura = System.Convert.ToDateTime(txtInvoiceDate.Text);
            facturasLite.UUID = txtUUID.Text;

            facturasLite.NoControl = txtControlNumber.Text;
            facturasLite.eDocument = txtCOVE.Text;

            facturasLite.IdCompania = getLoginInfo().IdCompany;
            facturasLite.IdUbicacionCompania = COMPRA ? ConvertToInt(hdnCustomerLocationId.Value) : ConvertToInt(hdnSupplierLocationId.Value);
            facturasLite.IdProveedor = COMPRA ? ConvertToInt(hdnSupplierId.Value) : ConvertToInt(hdnCustomerId.Value);
            facturasLite.IdUbicacionProveedor = COMPRA ? ConvertToInt(hdnSupplierLocationId.Value) : ConvertToInt(hdnCustomerLocationId.Value);

            facturasLite.IdCliente = ConvertToInt(hdnCustomerId.Value);
            facturasLite.IdUbicacionCliente = ConvertToInt(hdnCustomerLocationId.Value);

            facturasLite.IdUbicacion = ConvertToInt(hdnDestinationLocationId.Value);
            facturasLite.IdEntidadDestino = ConvertToInt(hdnDestinationId.Value);

            if (!hdnIdCompanyShipper.Value.Equals(""))
            {
                if (string.IsNullOrEmpty(txtCompanyShipperAuto.Text))
                {
                    facturasLite.IdCompanyShipper = 0;//not apply
                }
                else
                    facturasLite.IdCompanyShipper = int.Parse(hdnIdCompanyShipper.Value);//value
            }
            if (!hdnIdDeliverTo.Value.Equals(""))
            {
                if (string.IsNullOrEmpty(txtDeliverTo.Text))
                {
                    facturasLite.IdDeliverTo = 0;//not apply
                }
                else
                    facturasLite.IdDeliverTo = int.Parse(hdnIdDeliverTo.Value);//value
            }

            facturasLite.IdMoneda = ConvertToInt(cmbCurrency.SelectedValue);
            facturasLite.FactorMoneda = System.Convert.ToDecimal(txtCurrencyConversion.Text);
            facturasLite.TipoCambio = System.Convert.ToDecimal(txtExchangeRate.Text);
            facturasLite.Login = txtAutoCompBuyer.valueID;
            facturasLite.IdIncoterm = ConvertToInt(cmbIncoterm.SelectedValue);

            facturasLite.Observaciones = txtObservations.Text;
            facturasLite.Elaboro = getLoginInfo().Login; //Set the Elaboro with the login

            //Pesos
            facturasLite.TotalGrossWeight = ConvertToDecimal(txtPesoBrutoTotal.Text);
            facturasLite.TotalNetWeight = ConvertToDecimal(txtPesoNetoTotal.Text);
            facturasLite.Retenciones = ConvertToDecimal(lblRetencionesTotales.Text);
            facturasLite.Anticipos = ConvertToDecimal(txtAdvances.Text);
            facturasLite.ValorSeguros = ConvertToDecimal(txtValorSeguros.Text);
            facturasLite.Seguros = ConvertToDecimal(txtSeguros.Text);
            facturasLite.Fletes = ConvertToDecimal(txtFlete.Text);
            facturasLite.Embalajes = ConvertToDecimal(txtEmbalajes.Text);
            facturasLite.OtrosIncrementables = ConvertToDecimal(txtOtros.Text);
            facturasLite.SentCity = true;
            facturasLite.SentState = true;
            facturasLite.SentCity2 = true;
            facturasLite.SentState2 = true;

            if (chkFungeCertificadoOrigen != null)
            {
                facturasLite.FungeCertificadoOrigen = chkFungeCertificadoOrigen.Checked;
            }

            if (txtRefServicioAlmacen != null && txtRefServicioAlmacen.Text != null)
            {
                facturasLite.RefServicioAlmacen = txtRefServicioAlmacen.Text.Trim();
            }

            if (txtNumeroExportadorAutorizado != null && txtNumeroExportadorAutorizado.Text != null)
            {
                facturasLite.NumeroExportadorAutorizado = txtNumeroExportadorAutorizado.Text.Trim();
            }

            if (facturasLite.Compra)
            {
                facturasLite.SentCity = chkCity.Checked;
                facturasLite.SentState = chkState.Checked;
            }
            else
            {
                facturasLite.SentCity = chkCityImpor1.Checked;
                facturasLite.SentState = chkStateImpor2.Checked;
                facturasLite.SentCity2 = chkCityImpor2.Checked;
                facturasLite.SentState2 = chlStateImpor2.Checked;
            }

            return facturasLite;
        }

        /// <summary>
        /// Method to Convert from Text format to Integer.
        /// </summary>
        /// <param name="campo"></param>
        /// <returns></returns>
        public int ConvertToInt(string campo)
        {
            int iResult = -1;
            bool bResult = int.TryParse(campo, out iResult);
            return iResult;
        }

        /// <summary>
        /// Method to Convert from Integer format to Text.
        /// </summary>
        /// <param name="campo"></param>
        /// <returns></returns>
        public string ConvertIntToString(int campo)
        {
            if (campo <= 0)
            {
                return "";
            }
            return campo.ToString();
        }

        /// <summary>
        /// Method to Convert from Text to Decimal.
        /// </summary>
        /// <param name="campo"></param>
        /// <returns></returns>
        public decimal ConvertToDecimal(string campo)
        {
            decimal dResult = 0;
            bool bResult = decimal.TryParse(campo, out dResult);

            return dResult;
        }

        /// <summary>
        /// Método para capturar el No. de factura.
        /// </summary>
        /// <returns></returns>
        public string GetNoFactura()
        {
            FacturaBLL documentsBLL = new FacturaBLL(getLoginInfo());
            char documentgeneral = (COMPRA) ? '1' : '2';
            //If the textbox is enabled and the user desired a custom number, the string will get the text of the textbox , else ti will get the autogenerarted number
            if (txtInvoiceNumber.Text == "" && chkAutogenerateInvoiceNumber.Checked)
                return documentsBLL.GetInvoiceNumber(-1, documentgeneral, int.Parse(Session["IdCompania"].ToString()));
            else
                return txtInvoiceNumber.Text;
        }

        /// <summary>
        /// Method to check if an invoice has pending imports.
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public bool IsFacturaModulated(int IdFactura)
        {
            FacturaBLL FacturaBLL = new FacturaBLL(getLoginInfo());
            return FacturaBLL.IsFacturaModulated(IdFactura);
        }

        /// <summary>
        /// Method to disable controls in the table.
        /// </summary>
        /// <param name="desactivar"></param>
        public void BloquearCampos(bool desactivar)
        {
            txtAutoCompBuyer.Enabled(desactivar);
            txtCompanyShipperAuto.Enabled = desactivar;
            txtControlNumber.Enabled = desactivar;
            txtCOVE.Enabled = desactivar;
            txtCurrencyConversion.Enabled = desactivar;
            txtCustomerLocationNumber.Enabled = desactivar;
            txtDeliverTo.Enabled = desactivar;
            txtExchangeRate.Enabled = desactivar;
            txtInvoiceDate.Enabled = desactivar;
            txtInvoiceNumber.Enabled = desactivar;
            txtObservations.Enabled = desactivar;
            txtSuplierLocationNumber.Enabled = desactivar;
            txtUUID.Enabled = desactivar;
            txtDestination.Enabled = desactivar;
            cmbCurrency.Enabled = desactivar;
            cmbIncoterm.Enabled = desactivar;
            ddlTypeOfInvoice.Enabled = desactivar;

            btnApply.Enabled = desactivar;
            chkAutogenerateInvoiceNumber.Enabled = desactivar;
            calInvoiceDate.Enabled = desactivar;
            btnOpenInvoice.Enabled = desactivar;
            btnCloseAuthorizeInvoice.Enabled = desactivar;
            btnCancelInvoice.Enabled = desactivar;
            btnAdd.Enabled = desactivar;
            btnAuthorize.Enabled = desactivar;

            txtEmbalajes.Enabled = desactivar;
            txtFlete.Enabled = desactivar;
            txtOtros.Enabled = desactivar;
            txtPesoBrutoTotal.Enabled = desactivar;
            txtPesoNetoTotal.Enabled = desactivar;
            txtSeguros.Enabled = desactivar;
            txtValorSeguros.Enabled = desactivar;

            chkFungeCertificadoOrigen.Enabled = desactivar;

            txtNumeroExportadorAutorizado.Enabled = desactivar;

            txtRefServicioAlmacen.Enabled = desactivar;

            chkState.Enabled = desactivar;
            chkCity.Enabled = desactivar;
            chkStateImpor2.Enabled = desactivar;
            chkCityImpor1.Enabled = desactivar;
            chlStateImpor2.Enabled = desactivar;
            chkCityImpor2.Enabled = desactivar;
        }

        private void CalcularPesosEncabezadoFactura(int idFactura)
        {
            FacturaDetalleBLL oFacturaDetalleBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaVentaBLL oFacturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
            FacturaCompraBLL oFacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());

            SettingsBLL SettingsBLL = new SettingsBLL(getLoginInfo());
            Settings settings = new Settings();
            settings = SettingsBLL.SelectCompany(getLoginInfo().IdCompany);

            if (settings != null && settings.CalculateWeightBulks)
            {
                if (COMPRA)
                {
                    FacturaCompra factura = new FacturaCompra();
                    factura.IdFactura = idFactura;
                    factura.TotalGrossWeight = oFacturaDetalleBLL.SelectSumaTotalPesoBruto(idFactura);
                    factura.TotalNetWeight = oFacturaDetalleBLL.SelectSumaTotalPesoNeto(idFactura);

                    oFacturaCompraBLL.UpdateWeightHeaderPurchaseInvoice(factura);
                }
                else
                {
                    FacturaVenta facturaVenta = new FacturaVenta();
                    facturaVenta.IdFactura = idFactura;
                    facturaVenta.TotalGrossWeight = oFacturaDetalleBLL.SelectSumaTotalPesoBruto(idFactura);
                    facturaVenta.TotalNetWeight = oFacturaDetalleBLL.SelectSumaTotalPesoNeto(idFactura);

                    oFacturaVentaBLL.UpdateWeightHeader(facturaVenta);
                }
            }
        }

        /// <summary>
        /// Method to show the totals table, will get the data of insertion a new detail.
        /// </summary>
        public void ShowTotals()
        {
            FacturasLite facturaLite = new FacturasLite();
            FacturasLiteBLL FacturasLiteBLL = new FacturasLiteBLL();
            facturaLite = FacturasLiteBLL.SelectInvoiceComplete(IdFactura, COMPRA);

            IList<DetallesFacturaLite> lstInvoicesDetails = FacturasLiteBLL.SelectInvoiceDetailsLite(IdFactura, COMPRA);

            decimal ValorAgregadoUnitario = 0;
            decimal TotalMaterial = 0;

            if (COMPRA)
            {
                foreach (DetallesFacturaLite detallesFacturaLite in lstInvoicesDetails)
                {
                    TotalMaterial += detallesFacturaLite.Total;
                }

                lblTotalMaterialesValor.Text = TotalMaterial.ToString("N4");
                lblValorAgregadoValue.Text = ValorAgregadoUnitario.ToString("N4");
                lblValorAgregadoValue.Visible = lblValorAgregado.Visible = false;
            }
            else // VENTA
            {
                foreach (DetallesFacturaLite detallesFacturaLite in lstInvoicesDetails)
                {
                    TotalMaterial += detallesFacturaLite.Total;
                    ValorAgregadoUnitario += detallesFacturaLite.ValorAgregadoUnitario;
                }

                lblTotalMaterialesValor.Text = TotalMaterial.ToString("N4");
                lblValorAgregadoValue.Text = ValorAgregadoUnitario.ToString("N4");
                lblValorAgregadoValue.Visible = lblValorAgregado.Visible = true;
            }
        }

        /// <summary>
        /// Method to show the Total amounts.
        /// </summary>
        public void CargaTotales()
        {
            if (IdFactura > 0)
            {
                FacturaBLL FacturaBLL = new FacturaBLL(getLoginInfo());
                Factura factura = new Factura();
                factura = FacturaBLL.SelectValoresFacturas(IdFactura);

                lblImpuestosTotales.Text = factura.Impuestos.ToString("N4");
                lblRetencionesTotales.Text = factura.Retenciones.ToString("N4");
                txtAdvances.Text = factura.Anticipos.ToString("N4");
                lblTotalDolares.Text = factura.ValorDolar.ToString("N4");
                lblTotalFactorMonedaTotal.Text = factura.Total.ToString("N4");

                txtPesoBrutoTotal.Text = factura.TotalGrossWeight.ToString("N4");
                txtPesoNetoTotal.Text = factura.TotalNetWeight.ToString("N4");
                txtSeguros.Text = factura.Seguros.ToString("N4");
                txtFlete.Text = factura.Fletes.ToString("N4");
                txtEmbalajes.Text = factura.Embalajes.ToString("N4");
                txtOtros.Text = factura.OtrosIncrementables.ToString("N4");
                txtValorSeguros.Text = factura.ValorSeguros.ToString("N4");




                int iCurrency = int.Parse(cmbCurrency.SelectedValue);
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                CatCurrencyBLL CurrencyBLL = new CatCurrencyBLL(loginInfo);
                CatCurrency Currency = new CatCurrency();

                DateTime fecha;
                try
                {
                    if (calInvoiceDate.SelectedDate > DateTime.MinValue)
                    {
                        fecha = calInvoiceDate.SelectedDate;
                    }
                    else
                    {
                        fecha = DateTime.Now;
                    }
                }
                catch
                {
                    fecha = DateTime.Now;
                }

                DateTime dtFecha = fecha;
                if (iCurrency > -1)
                {
                    Currency = CurrencyBLL.SelectCurrency(iCurrency, dtFecha);
                }

                lblMonedaSeguros.Text = Currency.CodigoISO3;
                lblMonedaEmbalajes.Text = Currency.CodigoISO3;
                lblMonedaOtros.Text = Currency.CodigoISO3;
                lblMonedaFlete.Text = Currency.CodigoISO3;
                lblMonedaValorSeguros.Text = Currency.CodigoISO3;
            }
        }

        /// <summary>
        /// Method to insert the list of retentions with an idinvoice.
        /// </summary>
        /// <param name="IdInvoice"></param>

        public void InserListsRetentions(int IdInvoice)
        {
            RelRetentionInvoiceBLL oRelRetentionInvoiceBLL = new RelRetentionInvoiceBLL(getLoginInfo());

            foreach (RelRetentionInvoice RRI in lstRelRetention)
            {
                RRI.IdInvoice = IdInvoice;
                RRI.IdRelRetentionInvoice = oRelRetentionInvoiceBLL.Insert(RRI);
            }
        }

        /// <summary>
        /// Update the list of retentions, search for actual retention in the database, if it does not exists, insert it
        /// </summary>
        /// <param name="IdInvoice"></param>
        public void UpdateListsRetention(int IdInvoice)
        {
            RelRetentionInvoiceBLL oRelRetentionInvoiceBLL = new RelRetentionInvoiceBLL(getLoginInfo());
            decimal total = 0.0M;

            //* Obtenemos el listado de la DB, y vemos cuales son nuevas y cuales ya no.
            List<RelRetentionInvoice> listrelA = (List<RelRetentionInvoice>)oRelRetentionInvoiceBLL.Select(new RelFinder() { SecondaryId = IdInvoice });
            if (listrelA == null) listrelA = new List<RelRetentionInvoice>();

            RelRetentionInvoice relA;

            foreach (RelRetentionInvoice retention in lstRelRetention)
            {
                relA = listrelA.Find((r) => r.IdRetention == retention.IdRetention);
                if (relA != null)//Si ambas listas contienen la retencion actualiza solo el monto
                {
                    relA.Amount = retention.Amount;
                    oRelRetentionInvoiceBLL.Update(relA);
                }
                else//Si no, inserta la nueva retencion
                {
                    retention.IdInvoice = IdInvoice;
                    retention.IdRelRetentionInvoice = oRelRetentionInvoiceBLL.Insert(retention);
                }

                total += retention.Amount;
            }

            //* Obtenemos los elementos que están en posición de eliminar y los borramos.
            foreach (RelRetentionInvoice cr in listrelA.FindAll(cr => !lstRelRetention.Any(r => r.IdRetention == cr.IdRetention)))
            {
                relA = cr;
                oRelRetentionInvoiceBLL.PhysicalDelete(relA.IdRelRetentionInvoice);
            }
        }

        /// <summary>
        /// Method to initialize the checkboxes.
        /// </summary>
        public void inicializachecks()
        {
            if (COMPRA)
            {
                chkCityImpor1.Visible = false;
                chkStateImpor2.Visible = false;
                chkCityImpor2.Visible = false;
                chlStateImpor2.Visible = false;
                chkCity.Visible = true;
                chkState.Visible = true;
                lblCityImpor1.Visible = false;
                lblStateImpor2.Visible = false;
                lblCityImpor2.Visible = false;
                lblStateImpor3.Visible = false;
                lblCity.Visible = true;
                lblState.Visible = true;
            }
            else
            {
                chkCityImpor1.Visible = true;
                chkStateImpor2.Visible = true;
                chkCityImpor2.Visible = true;
                chlStateImpor2.Visible = true;
                chkCity.Visible = false;
                chkState.Visible = false;
                lblCityImpor1.Visible = true;
                lblStateImpor2.Visible = true;
                lblCityImpor2.Visible = true;
                lblStateImpor3.Visible = true;
                lblCity.Visible = false;
                lblState.Visible = false;
            }
        }

        /// <summary>
        /// Method to calculate the total of an invoice.
        /// </summary>
        /// <param name="idFactura"></param>
        public void CalcularTotales(int idFactura)
        {
            if (COMPRA)
            {
                FacturaCompraBLL oFacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());
                oFacturaCompraBLL.CalculateInvoice(idFactura);
            }
            else
            {
                FacturaVentaBLL oFacturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
                oFacturaVentaBLL.CalculateInvoice(idFactura);
            }
        }

        /// <summary>
        /// Columns of the invoice details grid.
        /// </summary>
        private enum Enum_grdInvoiceDetails
        {
            IdDetalleFactura = 0,
            Hazmat = 1,
            Exception = 2,
            Item = 3,
            NumeroOrdenCompra = 4,
            Fraccion = 5,
            USFraccion = 6,
            CantidadUMT = 7,
            UMT = 8,
            NumeroParteCompania = 9,
            Descripcion = 10,
            DescripcionEN = 11,
            TotalWeight = 12,
            NetWeight = 13,
            CantidadUMC = 14,
            UMC = 15,
            Impuesto = 16,
            PrecioUnitario = 17,
            Importe = 18,
            ValorAgregadoUnitario = 19,
            Total = 20
        }
    }
}
