using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Text;
using System.Resources;
using System.Reflection;
using obout_Grid_NET;
using obout_ComboBox_NET;
using SupplyTrack.Logic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.Objects.TalmeRo;
using SupplyTrack.WS.Service;
#endif
using Brimelor.Shared;
#if false
using TalmeRo.eHubAdapterFactory;
#endif
using TalmeRo.eHub.Adapter;
using Brimelor.Logic.TalmeRo_eHub;
#if false
using Mac.eConexion.Clientes;
using Mac.eConexion.ClaseNIPs;
using Mac.eConexion.ClaseWS;
#endif
using Brimelor.Logic.Odette;
using System.Collections.Generic;
using SupplyTrack.Objects.Odette;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                ShowOriginCategoryColumns();
                lblFlexField1.Text = SupplyTrack.Objects.FlexFieldExtender.DisplayNameResource(new FacturaVenta(), "flexField1");
                LoginInfo LoginForms = getLoginInfo();
                FacturaVentaBLL invoiceBLL = new FacturaVentaBLL(LoginForms);
                #region Security
                if (!invoiceBLL.CanAccess())
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                btnSameInvoiceNew.Visible = invoiceBLL.CanApply();
                btnNew.Visible = btnAddDetailsFromOrderDetails.Visible = invoiceBLL.CanApply();
                btnSendNotification.Visible = btnAddNewItem.Visible = btnApply.Visible = invoiceBLL.CanApply();
                btnAudit.Visible = new SecurityBLL(LoginForms).IsInRole("1145");

                lblErrorField.Text = "";
                lblErrorField.Visible = false;

                if (new SecurityBLL(LoginForms).IsInRole("1632"))
                {
                    lblNumeroAuditoria.Visible = true;
                    txbNumeroAuditoria.Visible = true;
                    revNumeroAuditoria.Visible = true;
                }
                else
                {
                    lblNumeroAuditoria.Visible = false;
                    txbNumeroAuditoria.Visible = false;
                    revNumeroAuditoria.Visible = false;
                }

                if (new SecurityBLL(LoginForms).IsInRole("1633"))
                {
                    txbNumeroAuditoria.Enabled = true;
                    revNumeroAuditoria.Visible = true;

                }
                else
                {
                    txbNumeroAuditoria.Enabled = false;
                    revNumeroAuditoria.Visible = false;
                }

                if (!new SecurityBLL(LoginForms).IsInRole("1146"))
                {
                    //No se puede hacer visible false, se bloqueo por css
                    btnCreateOrder.Style["display"] = "none";
                    flyCreateOrder.AttachTo = "";
                }

                if (!new SecurityBLL(LoginForms).IsInRole("1303"))
                {
                    txtAutoCompSeller.Enabled(false);
                    cmbPaymentTerms.Enabled = false;
                    txtEstimatePayment.Enabled = false;
                    CalendarEstimatePayment.Enabled = false;
                    cmbIncoterm.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtCurrencyChange.Enabled = false;
                    txtCurrencyFactor.Enabled = false;
                    btnOpenSearchCurrency.Disabled = true;
                    btnOpenSearchPayment.Disabled = true;
                    btnOpenSearchIncoterm.Disabled = true;
                }

                btnCarrierDocumentNew.Visible = btnCarrierDocumentExist.Visible = new SecurityBLL(LoginForms).IsInRole("803");
                btnNew.Visible = invoiceBLL.CanAdd();
                btnSearch.Visible = invoiceBLL.CanSearch();


                if (!invoiceBLL.CanApprove())
                {
                    btnAuthorizeReject.Style.Add("display", "none");
                }


                if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1627"))
                {
                    txteDocument.Enabled = false;//EDocument
                }
                #endregion

                #region QueryStringActions

                if (Request.QueryString["GLOSA"] != null)
                {
                    Session.Remove("tmpIdPurchaseInvoice");
                }

                if (Request.QueryString["IdShippingNotice"] != null)
                {
                    //si ya existe la factura remueve el tmpIdSalesInvoice, para que no traiga la factura guardada y
                    //no el aviso de embarque.
                    Session.Remove("tmpIdSalesInvoice");
                }
                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    Session.Remove("tmpIdSalesInvoice");
                }

                #endregion

                lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = lblMessages.Text = String.Empty;

                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("TemporarySaleInvoice").BoolResult == true)
                {
                    rdbFiscalInvoice.Visible = true;
                    rdbTemporaryInvoice.Visible = true;
                }

                #region Scripts

                Scripts.Script script = new Scripts.Script();


                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddInvoicePartDetails"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddInvoicePartDetails", script.OpenPopUpWindow("OpenWindowAddInvoicePartDetails", "Pop_AddEditInvoiceItem.aspx?IdInvoice=" + (Session["tmpIdSalesInvoice"] ?? "-1") + "&Sale=True", 750, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenInvoiceOrdersWindow"))
                    if (Session["tmpOpenOrders"] != null)
                        if (Session["tmpIdSalesInvoice"] != null)
                            ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenInvoiceOrdersWindow", "window.open('Out_AddPurchaseInvoiceDetails.aspx?Sale=True','MyOpenWindow','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=600');", true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCurrency"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCurrency", script.OpenPopUpWindow("OpenWindowSearchCurrency", "Pop_AddCurrencies.aspx", btnValidateCurrency.ClientID, 670, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBank"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchBank", script.OpenPopUpWindow("OpenWindowSearchBank", "Pop_AddBanks.aspx", btnValidateBank.ClientID, 670, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchIncoterm"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchIncoterm", script.OpenPopUpWindow("OpenWindowSearchIncoterm", "Pop_AddIncoterms.aspx", btnValidateIncoterm.ClientID, 670, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPayment"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPayment", script.OpenPopUpWindow("OpenWindowSearchPayment", "Pop_AddPaymentTerms.aspx", btnValidatePayment.ClientID, 670, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchContract", script.OpenPopUpWindowWithRequiredValue("OpenWindowSearchContract", "Pop_SearchContract.aspx", btnValidateContract.ClientID, txtContract.ClientID, hdnDateInvoice.ClientID, LocRM.GetString("NeedDateFirst"), 670, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchObservations"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchObservations", script.OpenPopUpWindow("OpenWindowSearchObservations", "Pop_AddObservations.aspx", btnValidateObservations.ClientID, txtObservations.ClientID, 670, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplierLocation"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplierLocation", script.OpenPopUpWindow("OpenWindowSearchSupplierLocation", "Pop_SearchSuppliers.aspx", btnValidateSupplierLocation.ClientID + "&Sale=True", txtSupplierLocation.ClientID, 700, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomerLocation"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomerLocation", script.OpenPopUpWindowWithRequiredValue("OpenWindowSearchCustomerLocation", "Pop_SearchCustomers.aspx", btnValidateCustomerLocation.ClientID + "&Sale=True", txtCustomerLocation.ClientID, hdnSupplierLocationId.ClientID, Resources.SupplyTrack.SelectSupplierFirst, 700, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchDestinationLocation", script.OpenPopUpWindow("OpenWindowSearchDestinationLocation", "Pop_SearchLocations.aspx", btnValidateDestination.ClientID, txtDestinationLocation.ClientID, 700, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrierLocation"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrierLocation", script.OpenPopUpWindow("OpenWindowSearchCarrierLocation", "Pop_SearchCarriers.aspx", btnValidateCarrier.ClientID, txtCarrierLocation.ClientID, 700, 550), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddPurchaseInvoiceDetails"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddPurchaseInvoiceDetails()", script.OpenPopUpWindow("OpenWindowAddPurchaseInvoiceDetails", "Out_AddPurchaseInvoiceDetails.aspx?Sale=True", 800, 600), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenPrintInvoice"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenPrintInvoice", script.OpenPopUpWindowWithoutQuotes("OpenPrintInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=F&Id='+ document.getElementById('" + hdnInvoiceId.ClientID + "').value", 800, 600), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenAuditInvoice"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenAuditInvoice", script.OpenPopUpWindowWithoutQuotes("OpenAuditInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=AF&Sale=True&Id='+ document.getElementById('" + hdnInvoiceId.ClientID + "').value", 800, 600), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenPart"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenPart", script.OpenPopUpWindowUnknowUrl("OpenPart", 800, 600), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenService"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenService", script.OpenPopUpWindowUnknowUrl("OpenService", 800, 600), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentNew"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenCarrierDocumentNew", script.RedirectCarrierDocument("OpenCarrierDocumentNew", false, true, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID,
                        hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID, hdnSupplierLocation.ClientID), true);

                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentExist"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenCarrierDocumentExist", script.RedirectCarrierDocument("OpenCarrierDocumentExist", false, false, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID,
                        hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);


                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddDetails"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddDetails", script.OpenPopUpWindow("OpenWindowAddDetails", "Out_AddPurchaseInvoiceDetails.aspx?Sale=True", 800, 600), true);

                dteInvoice.CultureName = System.Threading.Thread.CurrentThread.CurrentCulture.Name;

                //Setea los tamaños de las columnas del grid de acuerdo a nueva configurabilidad de las columnas del grid.
                grdPurchaseInvoiceItems.Columns[5].Width = "45px";
                grdPurchaseInvoiceItems.Columns[7].Width = "80px";
                grdPurchaseInvoiceItems.Columns[8].Width = "100px";
                grdPurchaseInvoiceItems.Columns[9].Width = "105px";
                grdPurchaseInvoiceItems.Columns[10].Width = "70px";
                grdPurchaseInvoiceItems.Columns[13].Width = "45px";
                grdPurchaseInvoiceItems.Columns[14].Width = "100px";
                grdPurchaseInvoiceItems.Columns[15].Width = "110px";
                grdPurchaseInvoiceItems.Columns[19].Width = "85px";
                grdPurchaseInvoiceItems.Columns[20].Width = "45px";
                grdPurchaseInvoiceItems.Columns[21].Width = "85px";
                grdPurchaseInvoiceItems.Columns[22].Width = "45px";
                grdPurchaseInvoiceItems.Columns[23].Width = "60px";
                grdPurchaseInvoiceItems.Columns[24].Width = "170px";
                grdPurchaseInvoiceItems.Columns[25].Width = "140px";
                grdPurchaseInvoiceItems.Columns[26].Width = "110px";
                grdPurchaseInvoiceItems.Columns[27].Width = "140px";
                grdPurchaseInvoiceItems.Columns[30].Width = "80px";
                grdPurchaseInvoiceItems.Columns[31].Width = "40px";
                grdPurchaseInvoiceItems.Columns[32].Width = "40px";
                grdPurchaseInvoiceItems.Columns[33].Width = "40px";
                grdPurchaseInvoiceItems.Columns[34].Width = "74px";
                grdPurchaseInvoiceItems.Columns[35].Width = "40px";
                grdPurchaseInvoiceItems.Columns[36].Width = "40px";

                //Anchos  de las columnas para el header del obout
                grdPurchaseInvoiceItems.Columns[5].HeaderStyle.Width = 45;
                grdPurchaseInvoiceItems.Columns[7].HeaderStyle.Width = 80;
                grdPurchaseInvoiceItems.Columns[8].HeaderStyle.Width = 100;
                grdPurchaseInvoiceItems.Columns[9].HeaderStyle.Width = 105;
                grdPurchaseInvoiceItems.Columns[10].HeaderStyle.Width = 70;
                grdPurchaseInvoiceItems.Columns[13].HeaderStyle.Width = 45;
                grdPurchaseInvoiceItems.Columns[14].HeaderStyle.Width = 100;
                grdPurchaseInvoiceItems.Columns[15].HeaderStyle.Width = 110;
                grdPurchaseInvoiceItems.Columns[19].HeaderStyle.Width = 85;
                grdPurchaseInvoiceItems.Columns[20].HeaderStyle.Width = 45;
                grdPurchaseInvoiceItems.Columns[21].HeaderStyle.Width = 85;
                grdPurchaseInvoiceItems.Columns[22].HeaderStyle.Width = 45;
                grdPurchaseInvoiceItems.Columns[23].HeaderStyle.Width = 60;
                grdPurchaseInvoiceItems.Columns[24].HeaderStyle.Width = 170;
                grdPurchaseInvoiceItems.Columns[25].HeaderStyle.Width = 140;
                grdPurchaseInvoiceItems.Columns[26].HeaderStyle.Width = 60;
                grdPurchaseInvoiceItems.Columns[27].HeaderStyle.Width = 140;
                grdPurchaseInvoiceItems.Columns[30].HeaderStyle.Width = 80;
                grdPurchaseInvoiceItems.Columns[31].HeaderStyle.Width = 40;
                grdPurchaseInvoiceItems.Columns[32].HeaderStyle.Width = 40;
                grdPurchaseInvoiceItems.Columns[33].HeaderStyle.Width = 40;
                grdPurchaseInvoiceItems.Columns[34].HeaderStyle.Width = 74;
                grdPurchaseInvoiceItems.Columns[35].HeaderStyle.Width = 40;
                grdPurchaseInvoiceItems.Columns[36].HeaderStyle.Width = 40;

                #endregion

                lblErrorDetail.Text = Resources.SupplyTrack.ErrorDeleteInvoiceDetail;
                lblErrorDetail.Visible = false;

                if (!this.IsPostBack)
                {
                    ViewState["New"] = false;

                    if (Request.QueryString["IdInvoice"] != null && Request.QueryString["IdInvoice"].ToString().Trim() != "")
                    {
                        IdInvoice = int.Parse(Request.QueryString["IdInvoice"].ToString());
                        FacturaBLL Invoices = new FacturaBLL(getLoginInfo());
                        Factura _Invoices = Invoices.Selectfactura(IdInvoice);
                        chkCity.Checked = _Invoices.SentCity;
                        chkState.Checked = _Invoices.SentState;
                        chkCity2.Checked = _Invoices.SentCity2;
                        chkState2.Checked = _Invoices.SentState2;
                    }

                    hdnIdInvoiceTemplate.Value = String.IsNullOrEmpty(Request.QueryString["IdInvoiceTemplate"]) ? "-1" : Request.QueryString["IdInvoiceTemplate"];
                    int IdInvoiceTemplate = Convert.ToInt32(hdnIdInvoiceTemplate.Value);

                    this.Title = Resources.SupplyTrack.SaleInvoice;

                    #region Labels
                    hlkVUCEM.NavigateUrl = ApplicationSettings.VUCEMsite;
                    hlkVUCEM.Text = ApplicationSettings.TextVUCEMsite;

                    lblDestination.Text = Resources.SupplyTrack.Office;

                    ButtonCancelInvoice.Text = LocRM.GetString("CancelInvoice");
                    lblOrder.Text = LocRM.GetString("OrderSelection");
                    lblPaymentTerms.Text = LocRM.GetString("CondicionesPago");
                    lblControlNumber.Text = LocRM.GetString("NumeroControl");
                    hdnlblOrders.Value = LocRM.GetString("Ordenes");
                    btnAuthorize.Text = LocRM.GetString("Authorize");
                    btnAuthorizeReject.Value = LocRM.GetString("AuthorizeReject");
                    btnAudit.Value = LocRM.GetString("ReporteAuditoria");
                    btnDeleteSupplier.Text = LocRM.GetString("ClearSupplier");
                    btnAddDetailsFromOrderDetails.Text = LocRM.GetString("AddDetailsFromOrderDetails");
                    btnSendNotification.Text = Resources.SupplyTrack.CloseSendNotification;

                    #region Validators Errors
                    requiredtxtInvoiceNumber.ToolTip = LocRM.GetString("InvoiceNumberRequired");
                    vldInvoiceDate.ToolTip = LocRM.GetString("InvoiceDateInvalid");
                    vldRequieredInvoiceDate.ToolTip = LocRM.GetString("InvoiceDateRequired");
                    vldCurrency.ToolTip = LocRM.GetString("CurrencyRequired");
                    vldCurrencyFactor.ToolTip = LocRM.GetString("CurrencyFactorRequired");
                    vldPaymentTerms.ToolTip = LocRM.GetString("PaymentTermsRequired");
                    vldIncoterms.ToolTip = LocRM.GetString("IncotermRequired");
                    rfvSupplierLocation.ToolTip = LocRM.GetString("SupplierRequired");
                    rfvDestinationLocation.ToolTip = LocRM.GetString("DestinationRequired");
                    rfvCustomerLocation.ToolTip = LocRM.GetString("CustomerRequired");

                    rfvCurrencyChange.ToolTip = LocRM.GetString("TipoCambioRequerido");
                    #endregion

                    btnAddNewItem.Text = LocRM.GetString("AddNewItem");
                    #endregion

                    Get_DocumentType();
                    Fill_Currencies();
                    Fill_Incoterms();
                    Fill_Banks();
                    Fill_PaymentTerms();
                    Fill_Retentions(ddlRetention);
                    Fill_InvoiceTemplateDDL();

                    grdRetentions.DataSource = lstRelRetention;
                    grdRetentions.DataBind();

                    loadInvoiceTypes();
                    ddlInvoiceType.Enabled = false;
                    if ((Session["tmpSalesIdSupplier"] != null))
                        Session.Remove("tmpSalesIdSupplier");

                    if ((Session["tmpAddInvoice"] != null) && ((bool)Session["tmpAddInvoice"]))
                    {
                        Session.Remove("tmpAddInvoice");

                        if (Session["tmpFactura"] != null)
                        {
                            hdnFactura.Value = Session["tmpFactura"].ToString();
                            Session.Remove("tmpFactura");
                        }
                        if (Session["tmpUM"] != null)
                        {
                            hdnUM.Value = Session["tmpUM"].ToString();
                            Session.Remove("tmpUM");
                        }
                        if (Session["tmpIdRecepcion"] != null)
                        {
                            hdnIdRecepcion.Value = Session["tmpIdRecepcion"].ToString();
                            Session.Remove("tmpIdRecepcion");
                        }

                        if (Session["tmpIdSalesInvoice"] != null)
                        {

                            New_Invoice();
                            txtInvoiceNumber.Text = (Session["tmpIdSalesInvoice"].ToString());
                        }

                        btnGoBackRU.Visible = true;

                    }
                    else
                    {


                        if (IdInvoice < 1 && Session["tmpIdSalesInvoice"] != null) IdInvoice = int.Parse(Session["tmpIdSalesInvoice"].ToString());

                        if (IdInvoice > 0)
                        {
                            FacturaBLL Invoices = new FacturaBLL(getLoginInfo());
                            Factura _Invoices = Invoices.Selectfactura(IdInvoice);
                            chkCity.Checked = _Invoices.SentCity;
                            chkState.Checked = _Invoices.SentState;
                            chkCity2.Checked = _Invoices.SentCity2;
                            chkState2.Checked = _Invoices.SentState2;

                            tblGeneralInformation.Style.Add("display", "block");
                            hdnInvoiceId.Value = IdInvoice.ToString();
                            Fill_Invoice(IdInvoice);
                            hdnTemporary.Value = Convert.ToInt32(invoiceBLL.IsTempoararyInvoice(IdInvoice)).ToString();
                            loadGeneralHeaderInformation();

                            CollapsiblePanelExtender1.Collapsed = true;
                            CollapsiblePanelExtender1.ClientState = "true";

                            btnEventManagement.Visible = true;
                            btnEventManagement.Attributes.Add("onclick", "javascript:var w =window.open('Pag_EventManagement.aspx?MasterType=pop&IdInvoice=" + IdInvoice + " ',null,'width=1000,height=300,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes')");

                            btnInvoiceDetailsCC.Visible = new SecurityBLL(LoginForms).IsInRole("1325"); // Opcion de Ver Detalle de cuenta corriente


                            #region Order/Prepacking relationship

                            if (isClosedPurchaseOrder(IdInvoice))
                            {
                                divMessageCreatePrePacking.InnerText = Resources.SupplyTrack.TrackMerchandise;
                                ValidatePrePacking(IdInvoice);
                                btnPrePacking.Visible = true;
                            }

                            #endregion

                        }
                        else
                        {

                            if (Request.QueryString["GLOSA"] != null)
                            {
                                New_InvoiceFromGLOSA();
                            }
                            else if (Request.QueryString["IdShippingNotice"] != null)
                            {
                                New_InvoiceFromShippingNotice();
                            }
                            else if (Request.QueryString["IdCargoRelease"] != null)
                            {
                                New_InvoiceFromCargoRelease();
                            }
                            else
                            {
                                New_Invoice();

                                if (IdInvoiceTemplate > 0)
                                {
                                    FillHeaderFromInvoiceTemplate(IdInvoiceTemplate);
                                }
                            }


                            if (Session["IdCanceledInvoice"] != null)
                            {
                                ViewState["New"] = false;
                                LoadCanceledInvoice(Convert.ToInt32(Session["IdCanceledInvoice"]));
                                Session.Remove("IdCanceledInvoice");


                            }

                        }


                    }

                    if (Session["tmpDeactivateInvoice"] != null && ((bool)Session["tmpDeactivateInvoice"]))
                    {
                        Session.Remove("tmpDeactivateInvoice");
                        Deactivate_Controls(true);
                    }

                    if (ReadOnly) Deactivate_Controls(true);

                    //si es compañia aduanera visualiza campo behalfof con sus respectivos campos
                    SettingsBLL settingBllCompanyAduanal = new SettingsBLL(getLoginInfo());
                    bool? IsCompanyAduanal = settingBllCompanyAduanal.SelectCompany(getLoginInfo().IdCompany) != null
                        ? (bool?)settingBllCompanyAduanal.SelectCompany(getLoginInfo().IdCompany).ShowBehalfInvoice
                        : null;

                    trBehalfTo.Visible = IsCompanyAduanal.HasValue && IsCompanyAduanal.Value;
                    trBehalfToName.Visible = IsCompanyAduanal.HasValue && IsCompanyAduanal.Value;
                    trBehalfToAddress.Visible = IsCompanyAduanal.HasValue && IsCompanyAduanal.Value;
                    trBehalfToCity.Visible = IsCompanyAduanal.HasValue && IsCompanyAduanal.Value;
                    trBehalfToState.Visible = IsCompanyAduanal.HasValue && IsCompanyAduanal.Value;
                    trBehalfToCountry.Visible = IsCompanyAduanal.HasValue && IsCompanyAduanal.Value;
                    FacturaBLL invoiceBLLM = new FacturaBLL(getLoginInfo());
                    Factura invoice = new Factura();
                    invoice = invoiceBLLM.Select(IdInvoice);
                    Factura invoiceTotal = new Factura();
                    invoiceTotal = invoiceBLLM.SelectValoresFacturas(IdInvoice);
                    CargaTotales(invoiceTotal);
                    if (invoice != null)
                    {
                        if (invoice.IndicadorEstado == "O" && invoice.Status == '3')
                        {
                            if (VerificarTipoCambio(invoice))
                            {
                                dlgUpdateInvoicesTipoCambio.VisibleOnLoad = true;
                            }
                        }

                        if (invoice.Hazmat)
                        {
                            imgWarningCurrency.Visible = true;
                            lblHazmat.Visible = true;
                        }

                    }

                    if (invoice != null && invoice.IndicadorEstado == "O" && invoice.Status == '3')
                    {
                        if (invoiceBLLM.IsRelatedToPedimento(IdInvoice))
                        {
                            DesactivarInformacionHeader(true);
                        }
                    }

                    #region SAT COMPLEMENTO CARTA PORTE
                    if (invoice != null)
                    {
                        if (!(invoice.IdUbicacionCliente == invoice.IdUbicacionCompania))
                        {
                            btnCFDI.Visible = true;
                        }


                    }
                    #endregion SAT COMPLEMENTO CARTA PORTE

                    #region Copia y firma de factura
                    SecurityBLL securityBLL1656 = new SecurityBLL(getLoginInfo());
                    if (!securityBLL1656.IsInRole("1656") || IdInvoice <= 0)
                    {
                        btnCopyInvoice.Visible = false;
                    }
                    else
                    {
                        btnCopyInvoice.Visible = true;
                    }

                    Settings setting = new Settings();
                    setting = settingBllCompanyAduanal.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");

                    bool contingenciaSetting = setting.BoolResult;
                    if (contingenciaSetting && IdInvoice > 0 && invoice.IndicadorEstado == "F") 
                    {
                        btnFirmarFactura.Visible = true;
                    }
                    else
                    {
                        btnFirmarFactura.Visible = false;
                    }
                    #endregion

                    #region Retroactive SAT Status Update
                    SecurityBLL securityBLL1660 = new SecurityBLL(getLoginInfo());
                    if (!securityBLL1660.IsInRole("1660") || IdInvoice <= 0)
                    {
                        btnUpdateUUID.Visible = false;
                    }
                    else
                    {
                        btnUpdateUUID.Visible = true;
                        IList<Pedimento> pedimentoDetail = new List<Pedimento>();
                        PedimentoBLL pedimentoBLL = new PedimentoBLL(getLoginInfo());
                        pedimentoDetail = pedimentoBLL.SelectPedimentosByFactura(IdInvoice);
                        if (pedimentoDetail.Count > 0)
                        {
                            foreach (Pedimento pedL in pedimentoDetail)
                            {
                                if(pedL.Estatus == 'C')
                                {
                                    btnUpdateUUID.Enabled = false;
                                    break;
                                }
                            }
                        }

                        FacturaVenta fvList = new FacturaVenta();
                        FacturaVentaBLL fvBLL = new FacturaVentaBLL(getLoginInfo());
                        fvList = fvBLL.SelectStatusAndCove(IdInvoice);
                        if(fvList != null)
                        {
                            if (fvList.EDocument != null && fvList.EDocument != "")
                            {
                                btnUpdateUUID.Enabled = false;
                            }
                        }
                    }

                    #endregion

                }

                else//Postbacks
                {
                    FacturaBLL invoiceBLLL = new FacturaBLL(getLoginInfo());
                    Factura invoice = invoiceBLLL.Select(IdInvoice);
                    if (invoice == null)
                    {
                        if (!IsPostBack)
                        {
                            chkCity.Checked = true;
                            chkState.Checked = true;
                            chkCity2.Checked = true;
                            chkState2.Checked = true;
                        }
                    }


                    dlgCreateOrder.VisibleOnLoad = false;
                    dlgCreatePrePacking.VisibleOnLoad = false;

                    string eventSource = Request.Params[postEventSourceID];
                    if (eventSource != null)
                    {
                        switch (eventSource)
                        {
                            case "SendMainx30ToCustomBroker":
                                bool isTempInvoice = false;
                                string strTempInvoice = Request.Params[postEventArgumentID].ToString().ToUpper();
                                switch (strTempInvoice)
                                {
                                    case "TRUE":
                                        isTempInvoice = true;
                                        break;
                                    case "FALSE":
                                        isTempInvoice = false;
                                        break;
                                    default:
                                        break;
                                }
                                this.SendMainx30ToCustomBroker(isTempInvoice);
                                break;
                            case "UpdateInvoicesHTSCode":
                                int Iinv = int.Parse(Request.Params[postEventArgumentID]);
                                updateFracciones(Iinv);
                                FacturaVentaBLL sfBLL = new FacturaVentaBLL(LoginForms);
                                IList<FacturaDetalleVenta> sfPartes = sfBLL.SelectModelsDetails(Iinv);
                                Objects.Others.FillObjects.FillOboutGrid(this.grdPurchaseInvoiceItems, sfPartes, Session["culture"].ToString());
                                break;
                            case "UpdateInvoicesTipoCambio":
                                int Iinv1 = int.Parse(Request.Params[postEventArgumentID]);
                                UpdateTipoCambio(Iinv1);
                                break;
                            case "CloseInvoice":
                                CloseInvoice(int.Parse(Request.Params[postEventArgumentID]));
                                dlgCloseInvoiceWithoutUMT.VisibleOnLoad = false;
                                break;
                            case "checkMaterialsNoCoded":
                                Fill_Invoice(int.Parse(hdnInvoiceId.Value));
                                if (Session["NoCoded"] != null && (bool)Session["NoCoded"])
                                {
                                    dlgNoCoded.VisibleOnLoad = true;
                                    IdsNoCoded.Value = Session["IdsNoCoded"].ToString();
                                    loadGrdNoCoded(IdsNoCoded.Value);

                                    Session.Contents.Remove("NoCoded");
                                    Session.Contents.Remove("IdsNoCoded");
                                }

                                if (Session["ErrorField"] != null)
                                {
                                    lblErrorField.Text = Session["ErrorField"].ToString();
                                    lblErrorField.Visible = true;
                                }
                                break;
                            case "closeDlgNoCoded":
                                dlgNoCoded.VisibleOnLoad = false;
                                grdNoCoded.DataSource = null;
                                grdNoCoded.DataBind();
                                break;
                            case "closeDlgCongelados":
                                dlgEditLocationInfo.VisibleOnLoad = false;
                                txtRazonSocial.Text = "";
                                txtRFC.Text = "";
                                txtAddress.Text = "";
                                txtCP.Text = "";
                                dropCountry.Items.Clear();
                                dropState.Items.Clear();
                                dropCity.Items.Clear();
                                break;
                            default: break;
                        }
                    }

                }




                FacturaBLL salesInvoiceEvaluateBLL = new FacturaBLL(getLoginInfo());
                Factura salesInvoiceEvaluate = salesInvoiceEvaluateBLL.Select(IdInvoice);

                FacturaDetalleBLL detailOrderBLL = new FacturaDetalleBLL(getLoginInfo());
                FacturaDetalle detail = new FacturaDetalle();

                if (!ClientScript.IsClientScriptBlockRegistered("OpenAddImages"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenAddImages", script.OpenPopUpWindow("OpenAddImages", "Pag_AttachFile.aspx?DocType=" + Brimelor.Shared.Enums.DocumentGeneralType.SalesInvoice + "&Id=" + hdnInvoiceId.Value, 800, 600), true);


                #region Fracciones
                int IdInvoiceRouter = (int)(this.ViewState["IdInvoice"] ?? int.Parse(Request.QueryString["IdInvoice"] ?? "-1"));
                if (IdInvoiceRouter != -1)
                {
                    FacturaBLL invoiceBLLU = new FacturaBLL(getLoginInfo());
                    SettingsBLL settingsizeBLL = new SettingsBLL(getLoginInfo());
                    Factura invoiceU = invoiceBLLU.Select(IdInvoiceRouter);
                    bool ShowDialogtoUpdateHTSCode = false;
                    int Idcompany = int.Parse(Session["IdCompania"].ToString());
                    ShowDialogtoUpdateHTSCode = settingsizeBLL.SelectShowDialogtoUpdateHTSCodeSale(Idcompany);
                    if (invoiceU.IndicadorEstado == "O" && invoiceU.Status == '3' && verificarUpdateFracciones(IdInvoiceRouter) && ShowDialogtoUpdateHTSCode)
                    {
                        dlgUpdateInvoicesHTSCode.VisibleOnLoad = true;

                        FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(getLoginInfo());
                        FacturaDetalleFinder invoiceDetailFinder = new FacturaDetalleFinder();
                        invoiceDetailFinder.IdFactura = IdInvoiceRouter;
                        IList<FacturaDetalle> fre = invoiceDetailBLL.Select(invoiceDetailFinder);
                        ParteBLL partBLL = new ParteBLL(getLoginInfo());
                        IList<ParteUMT> partumt = new List<Objects.ParteUMT>();
                        ParteUMTBLL parteumtBLL = new ParteUMTBLL(getLoginInfo());
                        ParteUMT parteumtO = new ParteUMT();
                        Parte part = new Parte();
                        bool Fubicacion = false;
                        bool FUMT = false;
                        foreach (FacturaDetalle item in fre)
                        {
                            part = partBLL.Select(item.IdParte);
                            parteumtO.IdParte = item.IdParte;
                            parteumtO.IdUMT = -1;
                            partumt = parteumtBLL.SelectUMTGeneric(parteumtO);

                            if (part.IdFraccion != item.IdFraccion && part.IdFraccion > 0)
                            {
                                Fubicacion = true;
                            }

                            if (partumt.Count > 0)
                            {
                                parteumtO = partumt[0];
                                if (parteumtO.IdUMT != item.IdUMT)
                                {
                                    FUMT = true;
                                }
                            }

                        }



                        if (Fubicacion == true && FUMT == false)
                        {
                            lblUpdateInvoicesHTSCode.Text = Resources.SupplyTrack.lblUpdateInvoicesHTSCode;
                        }
                        else if (Fubicacion == false && FUMT == true)
                        {
                            lblUpdateInvoicesHTSCode.Text = Resources.SupplyTrack.lblUpdateInvoicesUMT;
                        }
                        else if (Fubicacion == true && FUMT == true)
                        {
                            lblUpdateInvoicesHTSCode.Text = Resources.SupplyTrack.lblUpdateInvoicesHTSCodeUMT;
                        }
                    }
                }
                #endregion fracciones

                updateBtnException();
                showHideCancelAuthorizeButtons();

                //boton para ver el dialogo de las descargas en linea de la factura
                SettingsBLL settingBLL = new SettingsBLL(LoginForms);
                SupplyTrack.Objects.Settings settings = new SupplyTrack.Objects.Settings();
                int idcompany = LoginForms.IdCompany;
                settings = settingBLL.SelectSettingsCompanyEnableDischargeOnline(idcompany);
                if (settings != null)
                {
                    if (settings.EnableDischargeOnline)
                    {
                        if (IdInvoice > 0)
                        {
                            dlgDischarges.VisibleOnLoad = true;
                            Discharges(IdInvoice);
                        }
                        else
                        {
                            dlgDischarges.VisibleOnLoad = false;
                        }
                    }
                    else
                    {
                        dlgDischarges.VisibleOnLoad = false;
                    }
                }
                else
                {
                    dlgDischarges.VisibleOnLoad = false;
                }


                #region Bloqueo de campos por mercancia liberada
                if (IdInvoiceRouter != -1)
                {
                    FacturaBLL invoiceBLLC = new FacturaBLL(getLoginInfo());
                    Factura invoiceC = invoiceBLLC.Select(IdInvoiceRouter);

                    if (this.IsFacturaModulated(IdInvoiceRouter))
                    {
                        this.BloquearCamposMercanciaLiberada();
                    }
                }
                #endregion

                #region anticipos
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddAdvances"))
                {
                    if (hdnIdInvoiceForRedirect.Value == "" || hdnIdInvoiceForRedirect.Value == "-1" || hdnIdInvoiceForRedirect.Value == null)
                    {
                        hdnIdInvoiceForRedirect.Value = IdInvoice.ToString();
                    }
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddAdvances", script.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvance.aspx", hdnIdInvoiceForRedirect.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);
                } 
                #endregion

            }
            catch (SupplyTrackValidationException vEx)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(vEx.Message);
            }

            if(IdInvoice > 0)
            {
                HabilitarCamposCOVE(IdInvoice);
            }
        }
    }
}
