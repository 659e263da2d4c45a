using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Threading;
using System.Collections.Generic;
using SupplyTrack.WEB.Utils;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Resources;
using System.Reflection;
#if false // namespaces no part or package provides; nothing in this file uses them
using EDOCS.eDOCSAdapter;
#endif
using SupplyTrack.DAL;
using System.Linq;
using SupplyTrack.Exceptions;
using System.Transactions;
using SupplyTrack.WEB.Controles;
using MELTEMEX.SupplyTrack.Bridge.XmlToObjetosExpediente;
using MELTEMEX.SupplyTrack.Bridge.XmlToObjetosExpediente.Objetos;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Clase que corresponde a la página AddPurchaseInvoice.aspx
    /// Nombre: AddPurchaseInvoice
    /// Archivo: AddPurchaseInvoice.aspx.cs
    /// Descripción: Esta forma se utiliza para crear y editar Facturas
    /// (Encabezado y Detalle).
    /// </summary>
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                ShowOriginCategoryColumns();
                int intAux = 0;


                if (SCM == true)
                {
                    intAux = (int)(this.ViewState["SCM"] ?? int.Parse(Request.QueryString["SCM"] ?? "0"));
                    hdnBoolSCM.Value = "true";
                    tableIcoterm.Visible = false;
                    TDlblIcoterm.Visible = false;
                }
                if (!Page.IsPostBack)
                {
                    if (Session["NoCoded"] != null && (bool)Session["NoCoded"])
                    {
                        dlgNoCoded.VisibleOnLoad = true;
                        IdsNoCoded.Value = Session["IdsNoCoded"].ToString();
                        loadGrdNoCoded(IdsNoCoded.Value);
                        Session.Contents.Remove("NoCoded");
                        Session.Contents.Remove("IdsNoCoded");
                    }
                }

                BLL.FacturaCompraBLL blFC = new FacturaCompraBLL(getLoginInfo(), intAux);

                if (!Page.IsPostBack)
                {
                    //Verificación de permisos
                    if (!blFC.CanAccess())
                        Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                }

                //verificación de permisos
                btnSameInvoiceNew.Visible = btnNew.Visible = btnAddDetailsFromOrderDetails.Visible =  blFC.CanApply(); //,se manda llamar el canApply dado que es un permiso que esta amarrado a muchos otros.
                btnSendNotification.Visible = btnAddNewItem.Visible = btnAply.Visible = blFC.CanApply();
                btnAudit.Visible = new SecurityBLL(getLoginInfo()).IsInRole("1079");
                if (!new SecurityBLL(getLoginInfo()).IsInRole("1080"))
                {
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");
                    flyCreateOrder.AttachTo = "";
                }

                if ((intAux != 1 && !new SecurityBLL(getLoginInfo()).IsInRole("1091")) ||
                    (intAux == 1 && !new SecurityBLL(getLoginInfo()).IsInRole("1093")))
                {
                    txtAutoCompBuyer.Enabled(false);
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

                if (new SecurityBLL(getLoginInfo()).IsInRole("803"))
                {
                    btnCarrierDocumentNew.Visible = new SecurityBLL(getLoginInfo()).IsInRole("1346");
                    btnCarrierDocumentExist.Visible = new SecurityBLL(getLoginInfo()).IsInRole("1347");
                }
                else
                {
                    btnCarrierDocumentNew.Visible = false;
                    btnCarrierDocumentExist.Visible = false;
                }

                btnNew.Visible = blFC.CanAdd();

                btnSearch.Visible = blFC.CanSearch();
                btnSearch.Attributes.Add("onclick", "window.location = '" + (SCM == true ? "Pag_SearchSCMInvoice.aspx" + (SCMExtraCharges == true ? "?ExtraCharges=1" : string.Empty) : "Pag_SearchPurchaseInvoice.aspx") + "';");


                if (!blFC.CanApprove())
                    btnAuthorizeReject.Style.Add("display", "none");

                if (intAux == 1)
                    btnLandedCost.Style.Add("display", "none");

                if (!new SecurityBLL(getLoginInfo()).IsInRole("1628"))
                    txteDocument.Enabled = false;

                // Seguridad Numero de Auditoría
                if (new SecurityBLL(getLoginInfo()).IsInRole("1630"))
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
                if (new SecurityBLL(getLoginInfo()).IsInRole("1631"))
                {
                    txbNumeroAuditoria.Enabled = true;
                    revNumeroAuditoria.Visible = true;
                }
                else
                {
                    txbNumeroAuditoria.Enabled = false;
                    revNumeroAuditoria.Visible = false;
                }
                



                if (Request.QueryString["GLOSA"] != null)
                {
                    Session.Remove("tmpIdPurchaseInvoice");
                }

                if (Request.QueryString["IdCargoRelease"] != null)
                {
                    Session.Remove("tmpIdPurchaseInvoice");
                }

                lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = lblMessages.Text = string.Empty;
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                WEB.Scripts.Script oScript = new WEB.Scripts.Script();

                if (SCM == true)
                {
                    tblPartDetail.Style.Add("height", "0px");
                    tblPartDetail.Style.Add("width", "0px");
                    tblPartDetail.Style.Add("visibility", "hidden");

                    tblPartDetail2.Style.Add("height", "0px");
                    tblPartDetail2.Style.Add("width", "0px");
                    tblPartDetail2.Style.Add("visibility", "hidden");


                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");

                    btnCarrierDocumentNew.Visible = false;
                    btnCarrierDocumentExist.Visible = false;

                    lblInvoiceType.Visible = false;
                    ddlInvoiceType.Visible = false;
                    cmvInvoiceType.Visible = false;
                    cmvInvoiceType.Enabled = false;

                    //Elementos de datos del transportista
                    tableCarrierBack.Visible = false;
                    lblCarrierNumber.Visible = false;
                    txtCarrierLocation.Visible = false;
                    btnValidateCarrier.Visible = false;
                    btnOpenSearchCarrier.Style.Add("Visibility", "hidden"); //Se agrego estado de invisible a SCM
                    lblCarrierName.Visible = false;
                    lblCarrierAdress.Visible = false;
                    lblCarrierCity.Visible = false;
                    lblCarrierZipCode.Visible = false;
                    lblCarrierState.Visible = false;
                    lblCarrierCountry.Visible = false;
                }

                //se hace esto para poder ver que si el script no esta registrado para poder mandarlo a registrar
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddInvoicePartDetails"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddInvoicePartDetails",
                        oScript.OpenPopUpWindow("OpenWindowAddInvoicePartDetails", "Pop_AddEditInvoiceItem.aspx?IdInvoice=" + (Session["tmpIdPurchaseInvoice"] ?? "-1"), 750, 550), true);
                }

                //se hace esto para poder ver que si el script no esta registrado para poder mandarlo a registrar
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddPurchaseInvoicePartDetails"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddPurchaseInvoicePartDetails",
                        oScript.OpenPopUpWindow("OpenWindowAddPurchaseInvoicePartDetails", "Out_AddPurchaseInvoicePartDetails.aspx", 670, 550), true);
                }


                //se hace esto para poder ver que si el script no esta registrado para poder mandarlo a registrar
                if (!ClientScript.IsClientScriptBlockRegistered("OpenInvoiceOrdersWindow")
                    && Session["tmpOpenOrders"] != null
                    && Session["tmpIdPurchaseInvoice"] != null)
                {
                    if (SCM != true)
                    {
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenInvoiceOrdersWindow",
                            "window.open('Out_AddPurchaseInvoiceDetails.aspx','MyOpenWindow','fullscreen=yes');", true);
                    }
                    else
                    {
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenInvoiceOrdersWindow",
                            "window.open('Out_AddPurchaseInvoiceDetails.aspx?SCM=1&Services=1','MyOpenWindow','fullscreen=yes');", true);
                    }
                }
               
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchOrder"))
                {
                    if (SCM)
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchOrder",
                            oScript.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowSearchOrder", "Pop_SearchPurchaseOrders.aspx",
                                btnValidateOrder.ClientID, txtOrder.ClientID, hdnSupplierId.ClientID, LocRM.GetString("NeedSupplierFirst"), "&Services=1", 670, 550), true);
                    else
                        ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchOrder",
                            oScript.OpenPopUpWindowWithRequiredValue("OpenWindowSearchOrder", "Pop_SearchPurchaseOrders.aspx",
                                btnValidateOrder.ClientID, txtOrder.ClientID, hdnSupplierId.ClientID, LocRM.GetString("NeedSupplierFirst"), 670, 550), true);
                    

                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCurrency"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCurrency",
                        oScript.OpenPopUpWindow("OpenWindowSearchCurrency", "Pop_AddCurrencies.aspx", btnValidateCurrency.ClientID, 670, 550), true);

                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBank"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchBank",
                        oScript.OpenPopUpWindow("OpenWindowSearchBank", "Pop_AddBanks.aspx", btnValidateBank.ClientID, 670, 550), true);

                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchIncoterm"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchIncoterm",
                        oScript.OpenPopUpWindow("OpenWindowSearchIncoterm", "Pop_AddIncoterms.aspx", btnValidateIncoterm.ClientID, 670, 550), true);

                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPayment"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPayment",
                        oScript.OpenPopUpWindow("OpenWindowSearchPayment", "Pop_AddPaymentTerms.aspx", btnValidatePayment.ClientID, 670, 550), true);

                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchContract",
                        oScript.OpenPopUpWindowWithRequiredValue("OpenWindowSearchContract", "Pop_SearchContract.aspx", btnValidateContract.ClientID, txtContract.ClientID, hdnDateInvoice.ClientID, LocRM.GetString("NeedDateFirst"), 670, 550), true);
                
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchObservations"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchObservations",
                       oScript.OpenPopUpWindow("OpenWindowSearchObservations", "Pop_AddObservations.aspx", btnValidateObservations.ClientID, txtObservations.ClientID, 670, 550), true);
                    
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplierLocation"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplierLocation",
                     oScript.OpenPopUpWindowWithRequiredValue("OpenWindowSearchSupplierLocation", "Pop_SearchSuppliers.aspx", btnValidateSupplierLocation.ClientID + (SCM ? "&SCM=" + Request.QueryString["SCM"].ToString() : string.Empty), txtSupplierLocation.ClientID, hdnCustomerLocationId.ClientID, Resources.SupplyTrack.SelectCustomerFirst, 900, 550), true);
                    
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchDestinationLocation",
                        oScript.OpenPopUpWindow("OpenWindowSearchDestinationLocation", "Pop_SearchLocations.aspx", btnValidateDestination.ClientID, txtDestinationLocation.ClientID, 900, 550), true);
                    
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomerLocation"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCustomerLocation",
                        oScript.OpenPopUpWindow("OpenWindowSearchCustomerLocation", "Pop_SearchCustomers.aspx", btnValidateCustomerLocation.ClientID + (SCM ? "&SCM=" + Request.QueryString["SCM"].ToString() : string.Empty), txtCustomerLocation.ClientID, 900, 550), true);
                    
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrierLocation"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchCarrierLocation",
                        oScript.OpenPopUpWindow("OpenWindowSearchCarrierLocation", "Pop_SearchCarriers.aspx", btnValidateCarrier.ClientID, txtCarrierLocation.ClientID, 900, 550), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddPurchaseInvoiceDetails"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddPurchaseInvoiceDetails()",
                        oScript.OpenPopUpWindow("OpenWindowAddPurchaseInvoiceDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenPrintInvoice"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenPrintInvoice",
                        oScript.OpenPopUpWindowWithoutQuotes("OpenPrintInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=F&Id='+ document.getElementById('" + hdnInvoiceId.ClientID + "').value", 800, 600), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenAuditInvoice"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenAuditInvoice",
                        oScript.OpenPopUpWindowWithoutQuotes("OpenAuditInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=AF&Id='+ document.getElementById('" + hdnInvoiceId.ClientID + "').value", 800, 600), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenBarCodePrint"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenBarCodePrint",
                        oScript.OpenPopUpWindowWithoutQuotes("OpenBarCodePrint", "'../../formas/Impresiondocumentos.aspx?Tipo=BC&Id='+ document.getElementById('" + hdnInvoiceId.ClientID + "').value", 800, 600), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenPart"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenPart",
                        oScript.OpenPopUpWindowUnknowUrl("OpenPart", 800, 600), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenService"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenService",
                        oScript.OpenPopUpWindowUnknowUrl("OpenService", 800, 600), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentNew"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenCarrierDocumentNew",
                        oScript.RedirectCarrierDocument("OpenCarrierDocumentNew", true, true, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID, hdnSupplierLocationId.ClientID), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentExist"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenCarrierDocumentExist",
                        oScript.RedirectCarrierDocument("OpenCarrierDocumentExist", true, false, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);
                }

                dteInvoice.CultureName = Thread.CurrentThread.CurrentCulture.Name;
                dteInvoice.Visible = true;

                if (!IsPostBack)
                {
                    //muestra controles
                    lblChkActive.Visible = new SecurityBLL( SupplyTrackPage.getLoginInfo()).IsInRole("1473");
                    chkActive.Visible = new SecurityBLL(SupplyTrackPage.getLoginInfo()).IsInRole("1473");
                    hdnLoadFolios.Value = "true";
                    hdnIdInvoiceTemplate.Value = String.IsNullOrEmpty(Request.QueryString["IdInvoiceTemplate"]) ? "-1" : Request.QueryString["IdInvoiceTemplate"];
                    int IdInvoiceTemplate = Convert.ToInt32(hdnIdInvoiceTemplate.Value);
                    //Verifica el tipo de factura que se listará
                    if (SCM == true)
                    {
                        Title = SCMExtraCharges == true ? Resources.SupplyTrack.SCMInvoice_extracharges : LocRM.GetString("FacturasCompraSCM");
                        lblTitulo.InnerHtml = Title;
                        btnOpenSearchCarrier.Visible = txtCarrierLocation.Enabled = btnValidateCarrier.Visible = false;
                    }
                    else
                    {
                        Title = LocRM.GetString("PurchaseInvoice");
                        lblTitulo.InnerHtml = LocRM.GetString("PurchaseInvoice");
                    }
                    hlkVUCEM.NavigateUrl = ApplicationSettings.VUCEMsite;
                    hlkVUCEM.Text = ApplicationSettings.TextVUCEMsite;

                    lblDestination.Text = Resources.SupplyTrack.Office;

                    ButtonCancelInvoice.Text = LocRM.GetString("CancelInvoice");
                    lblPaymentTerms.Text = LocRM.GetString("CondicionesPago");
                    lblControlNumber.Text = LocRM.GetString("NumeroControl");
                    hdnlblOrders.Value = LocRM.GetString("Ordenes");
                    lblUSDExchangeRate.Text = "1 USD =";
                    lblUSDExchangeRate.Width = System.Web.UI.WebControls.Unit.Pixel(40);

                    //Obtiene el tipo de cambio de la moneda de la compañia
                    int companyId = int.Parse(Session["IdCompania"].ToString());


                    if (Request.QueryString["IdPedMultilocation"] != null)
                    {
                        FacturaBLL blFacturaMultilocation = new FacturaBLL(getLoginInfo());
                        int idPedMultilocation =
                                 int.Parse(Request.QueryString["IdPedMultilocation"]);
                        companyId = blFacturaMultilocation.GetMultiLocationEntityIdCompany(idPedMultilocation, IdInvoice);
                    }

                    SettingsBLL blSettings = new SettingsBLL(getLoginInfo());
                    int intMonedaDefault = blSettings.SelectIdCurrency(companyId);

                    if (intMonedaDefault == -1)
                    {
                        lblExceptions.Text = Resources.SupplyTrack.CustomerCurrencyNotDefined;
                    }
                    else
                    {
                        CatCurrencyBLL blCatCurrency = new CatCurrencyBLL(getLoginInfo());
                        CatCurrency objCatCurrency = new CatCurrency();

                        IList<Settings> objSettings = blSettings.Select(new
                            Settings { IdCompany = getLoginInfo().IdCompany, IdCurrency = intMonedaDefault });

                        if (objSettings.Count > 0 && objSettings[0].ExchangeRateCurrency > 0)
                            objCatCurrency = blCatCurrency.SelectCurrency(objSettings[0].ExchangeRateCurrency, DateTime.Now);

                        if (objCatCurrency != null && objCatCurrency.CodigoISO3 != string.Empty)
                        {
                            lblExchangeCurrency.Text = objCatCurrency.CodigoISO3;
                            lblExchangeCurrency.Width = System.Web.UI.WebControls.Unit.Pixel(25);
                            txtCurrencyChange.Width = System.Web.UI.WebControls.Unit.Pixel(100);
                        }
                    }

                    btnAuthorize.Text = LocRM.GetString("Authorize");
                    btnAuthorizeReject.Value = LocRM.GetString("AuthorizeReject");
                    btnAudit.Value = LocRM.GetString("ReporteAuditoria");
                    btnBarCodeLabel.Value = Resources.SupplyTrack.PrintBarCode;
                    btnDeleteSupplier.Text = LocRM.GetString("ClearSupplier");
                    btnAddDetailsFromOrderDetails.Text = Resources.SupplyTrack.AddDetailFromOrder;
                    btnSendNotification.Text = Resources.SupplyTrack.CloseSendNotification;
                    btnRebilling.Text = Resources.SupplyTrack.InvoiceRebilling;
                    btnExportInvoice.Text = Resources.SupplyTrack.ExportInvoice;
                    btnInvoiceDetailsCC.Value = Resources.SupplyTrack.InvoiceDetailsCC;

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
                    btnAddNewItem.Text = LocRM.GetString("AddNewItem");

                    Fill_Currencies();
                    Fill_Incoterms();
                    Fill_Banks();
                    Fill_PaymentTerms();
                    Fill_Retentions(ddlRetention);
                    Fill_InvoiceTemplateDDL();
                    grdRetentions.DataSource = lstRelRetention;
                    grdRetentions.DataBind();

                    if (SCM != true)
                    {
                        loadInvoiceTypes();
                        ddlInvoiceType.Enabled = false;//lo deshabilitamos porque de manera default lo coloca como LCL
                    }

                    if (Session["tmpIdSupplier"] != null && ReadOnly != true)
                        Session.Remove("tmpIdSupplier");

                    if (Session["tmpAddInvoice"] != null && (bool)Session["tmpAddInvoice"])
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

                        //Se crea la factura relacionada a la factura programada de la empresa interna
                        if (Session["tmpIdPurchaseInvoice"] != null)
                        {
                            New_Invoice();
                            txtInvoiceNumber.Text = Session["tmpIdPurchaseInvoice"].ToString();
                        }

                        btnGoBackRU.Visible = true;
                    }
                    else
                    {
                        if (IdInvoice < 1 && Session["tmpIdPurchaseInvoice"] != null)
                            IdInvoice = int.Parse(Session["tmpIdPurchaseInvoice"].ToString());

                        if (IdInvoice > 0)
                        {

                            hdnInvoiceId.Value = IdInvoice.ToString();
                            Fill_Invoice(IdInvoice);
                            
                            loadGeneralHeaderInformation();
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "collapseHeader();", true);

                            btnEventManagement.Visible = true;
                            Fill_Proformas(IdInvoice);
                            if (!SCM)
                            {
                                divMessageCreatePrePacking.InnerText = Resources.SupplyTrack.TrackMerchandise;
                                ValidatePrePacking(IdInvoice);
                                if (new SecurityBLL(getLoginInfo()).IsInRole("1350")) btnPrePacking.Visible= true; else btnPrePacking.Visible=false;
                            }

                            if (SCM)
                            {
                                btnEventManagement.OnClientClick = "javascript: SelectPreformaInvoiceSCM('btnEventManagement'); return false;";
                            }
                            else
                            {
                                btnEventManagement.OnClientClick = "javascript: SelectPreformaInvoice('btnEventManagement'); return false";
                            }

                            if (LstIdPrepedimento != null && LstIdPrepedimento.Count > 0 && SCMExtraCharges)
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "window.open('Pop_ServiceDetailPedimento.aspx?IdInvoice=" + IdInvoice + "&OpenedFromInvoicePage=1&selectedIdPedimentos=" + HttpUtility.UrlEncode(Request.QueryString["selectedIdPedimentos"] ?? string.Empty) + "',null,'width=700,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');", true);
                        }
                        else
                        {
                            if (Request.QueryString["NewFromProforma"] != null)
                            {
                                if (Session["TempFacturaProform"] != null)
                                {
                                    FacturaCompra facturaCompra = (FacturaCompra)Session["TempFacturaProform"];
                                    Session["detalles"] = facturaCompra.Detalles;

                                    Show_Invoice(facturaCompra);
                                }
                                Session.Remove("TempFacturaProform");
                            }
                            else if (Request.QueryString["GLOSA"] != null)
                            {
                                New_InvoiceFromGLOSA();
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
                                LoadCanceledInvoice(Convert.ToInt32(Session["IdCanceledInvoice"]));
                                Session.Remove("IdCanceledInvoice");
                            }

                            btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                            btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");

                        }
                    }

                    if (Session["tmpDeactivateInvoice"] != null && (bool)Session["tmpDeactivateInvoice"])
                    {
                        Session.Remove("tmpDeactivateInvoice");
                        Deactivate_Controls(true);
                    }

                    if (ReadOnly)
                        Deactivate_Controls(true);


                    BLL.FacturaBLL blFactura = new FacturaBLL(getLoginInfo());
                    Factura objFactura = new Factura();
                    objFactura = blFactura.SelectValoresFacturas(IdInvoice);
                    CargaTotales(objFactura);
                    loadCauses();
                    loadCauseFactor();


                    blSettings = new SettingsBLL(getLoginInfo());
                    bool? ShowBehalfInvoice = blSettings.SelectCompany(getLoginInfo().IdCompany) != null ? blSettings.SelectCompany(getLoginInfo().IdCompany).ShowBehalfInvoice : (bool?)null;
                    trBehalfTo.Visible = ShowBehalfInvoice.HasValue && ShowBehalfInvoice.Value == true ? true : false;
                    trBehalfToName.Visible = ShowBehalfInvoice.HasValue && ShowBehalfInvoice.Value == true ? true : false;
                    trBehalfToAddress.Visible = ShowBehalfInvoice.HasValue && ShowBehalfInvoice.Value == true ? true : false;
                    trBehalfToCity.Visible = ShowBehalfInvoice.HasValue && ShowBehalfInvoice.Value == true ? true : false;
                    trBehalfToState.Visible = ShowBehalfInvoice.HasValue && ShowBehalfInvoice.Value == true ? true : false;
                    trBehalfToCountry.Visible = ShowBehalfInvoice.HasValue && ShowBehalfInvoice.Value == true ? true : false;
                    
                    int intInvoiceEditId = (int)(this.ViewState["IdInvoice"] ?? int.Parse(Request.QueryString["IdInvoice"] ?? "-1"));
                    if (intInvoiceEditId != -1)
                    {
                        //Actualización de fracción en base a pedimentos (Solo documentos de salida
                        blFactura = new FacturaBLL(getLoginInfo());
                        Factura objFacturaBlt = blFactura.Select(intInvoiceEditId);
                        Boolean ValorConfigActualizarHTS = false;

                        ValorConfigActualizarHTS = blSettings.SelectShowDialogtoUpdateHTSCodePurchase(companyId);
                        //se compara si la factura esta abierta, si es de salida y si alguna de las fracciones de la factura no corresponde con la de el catparte
                        if (objFacturaBlt.IndicadorEstado == "O" && objFacturaBlt.Status == '3' && verificarUpdateFracciones(intInvoiceEditId) && ValorConfigActualizarHTS)
                        {
                            dlgUpdateInvoicesHTSCode.VisibleOnLoad = true;
                            FacturaDetalleBLL blFacd = new FacturaDetalleBLL(getLoginInfo());
                            FacturaDetalleFinder objfacd = new FacturaDetalleFinder();
                            objfacd.IdFactura = intInvoiceEditId;

                            ParteBLL blParte = new ParteBLL(getLoginInfo());
                            Parte objParte = new Parte();
                            ParteUMTBLL blParteUMT = new ParteUMTBLL(getLoginInfo());
                            IList<ParteUMT> lstParteUMT = new List<ParteUMT>();
                            ParteUMT objParteUMT = new ParteUMT();
                            bool existsHTS = false;
                            bool existsUMT = false;

                            foreach (FacturaDetalle item in blFacd.Select(objfacd))
                            {
                                objParte = blParte.Select(item.IdParte);
                                objParteUMT.IdParte = item.IdParte;
                                objParteUMT.IdUMT = -1;
                                lstParteUMT = blParteUMT.SelectUMTGeneric(objParteUMT);
                                if (objParte.IdFraccion != item.IdFraccion && objParte.IdFraccion > 0)
                                {
                                    existsHTS = true;
                                }

                                if (lstParteUMT.Count > 0)
                                {
                                    objParteUMT = lstParteUMT[0];
                                    if (objParteUMT.IdUMT != item.IdUMT ||
                                            item.IdUMT == null)
                                    {
                                        existsUMT = true;
                                    }
                                }
                            }
                       
                            if (existsHTS && !existsUMT)//HTS
                            {
                                lblUpdateInvoicesHTSCode.Text = Resources.SupplyTrack.lblUpdateInvoicesHTSCode;
                            }
                            else if (!existsHTS && existsUMT)//UMT
                            {
                                lblUpdateInvoicesHTSCode.Text = Resources.SupplyTrack.lblUpdateInvoicesUMT;
                            }
                            else if (existsHTS && existsUMT)//HTS, UMT
                            {
                                lblUpdateInvoicesHTSCode.Text = Resources.SupplyTrack.lblUpdateInvoicesHTSCodeUMT;
                            }
                        }

                    }

                    //Se agrega la funcionalidad marcada en la FEV-82
                    FacturaBLL blFacturaTC = new FacturaBLL(getLoginInfo());

                    Factura objFacturaTC = blFacturaTC.Select(IdInvoice);

                    if (objFacturaTC != null)
                    {
                        if (objFacturaTC.IndicadorEstado == "O" && objFacturaTC.Status == '3' && VerificarTipoCambio(objFacturaTC))
                        {
                            dlgUpdateInvoicesTipoCambio.VisibleOnLoad = true;
                        }
                    }

                    if (objFacturaTC != null && objFacturaTC.IndicadorEstado == "O" && objFacturaTC.Status == '3')
                    {
                        if (blFacturaTC.IsRelatedToPedimento(intInvoiceEditId))
                        {
                            DesactivarInformacionHeader(true);
                        }
                    }



                    SecurityBLL blUS = new SecurityBLL(getLoginInfo());

                    //Habilita la copia a las facturas de salida en base a un permiso
                    if (blUS.IsInRole("1657") && IdInvoice > 0){
                            btnCopyInvoice.Visible = true;
                    }else{
                        btnCopyInvoice.Visible = false;
                    }

                    #region Se colocara el boton de firmar factura
                    //*Validaciones extra para mostrar el Boton
                    //*Primero se encontrar las facturas de salida que tengan estatus en contingencia
                    //*Esto solo se mostrara cuando la factura este en estatus "F" y satuts contingencia en la factura
                    //*Verificar si la configuracion esta apagada o prendida

                    //*1.Encontrar si la configuracion esta habilitada la Contingencia
                    Settings objUpdateSettingCompany = new Settings();
                    objUpdateSettingCompany = blSettings.SelectColumnValueFromSettinsByColumnNameBool("Contingencia");
                    Boolean swContingencia = objUpdateSettingCompany.BoolResult;

                    //*2.con la factura 
                    if (swContingencia && IdInvoice > 0 && objFacturaTC.IndicadorEstado == "F")
                    {
                        btnFirmarFactura.Visible = true;
                    }
                    else
                    {
                        btnFirmarFactura.Visible = false;
                    }

                    #endregion
                }
                else
                {
                    /* Cerrar un popup */
                    dlgCreateOrder.VisibleOnLoad = false;
                    dlgCreatePrePacking.VisibleOnLoad = false;
                    dlgUpdateInvoicesHTSCode.VisibleOnLoad = false;
                    dlgUpdateInvoicesTipoCambio.VisibleOnLoad = false;
                    dlgCloseInvoiceWithoutUMT.VisibleOnLoad = false;
                    if (Request.Params[postEventSourceID] == "checkMaterialsNoCoded")
                    {
                        
                        if (IdInvoice < 1 && Session["tmpIdPurchaseInvoice"] != null)
                        {
                            IdInvoice = int.Parse(Session["tmpIdPurchaseInvoice"].ToString());
                        }
                        Fill_Invoice(IdInvoice);
                    }
                }

                #region "Servicios"

                FacturaDetalleBLL blF = new FacturaDetalleBLL(getLoginInfo());
                FacturaDetalle ObjF = new FacturaDetalle();
                ObjF.IdFactura = IdInvoice;

                FacturaBLL blFa = new FacturaBLL(getLoginInfo());
                Factura ObjFa = new Factura();
                ObjFa = blFa.Select(IdInvoice);

                IList<FacturaDetalle> lstF = blF.SelectInvoiceDetailbyIdInvoice(ObjF);
                #endregion

                switch (Request.Params[postEventSourceID])
                {
                    case "SendMainx30ToCustomBroker":
                        {
                            bool sendToCustomBroker = false;
                            switch (Request.Params[postEventArgumentID].ToString().ToUpper())
                            {
                                case "TRUE":
                                    sendToCustomBroker = true;
                                    break;
                                case "FALSE":
                                    sendToCustomBroker = false;
                                    break;
                            }
                            SendMainx30ToCustomBroker(sendToCustomBroker);
                            break;
                        }
                    case "ConfirmDelete":
                        {
                            int idCarrierDocument;
                            if (int.TryParse(Request.Params[postEventArgumentID].ToString(), out idCarrierDocument))
                            {
                                switch (MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.DeleteBLL(ApplicationSettings.ConnectionString, idCarrierDocument, Session["culture"].ToString()))
                                {
                                    case 0:
                                        ButtonCancelInvoice_Click(sender, null);
                                        break;
                                    case 1:
                                        ScriptManager.RegisterStartupScript(this, this.GetType(), "DeleteIncomplete", "<script language='javascript' type='text/javascript'>alert('" + Resources.Errors.DeleteBLError1 + "');;</script>", false);
                                        break;
                                    case 2:
                                        ScriptManager.RegisterStartupScript(this, this.GetType(), "DeleteIncomplete", "<script language='javascript' type='text/javascript'>alert('" + Resources.Errors.DeleteBLError2 + "');;</script>", false);
                                        break;
                                }
                            }
                            break;
                        }
                    case "closeDlgNoCoded":
                        dlgNoCoded.VisibleOnLoad = false;
                        grdNoCoded.DataSource = null;
                        grdNoCoded.DataBind();
                        break;
                    case "closeDlgEditLocation":
                        dlgEditLocationInfo.VisibleOnLoad = false;
                        dlgEditLocationInfo.Title = "";
                        txtRazonSocial.Text = "";
                        txtRFC.Text = "";
                        txtAddress.Text = "";
                        txtCP.Text = "";
                        dropCountry.Items.Clear();
                        dropState.Items.Clear();
                        dropCity.Items.Clear();
                        break;
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddServiceDetails"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddServiceDetails",
                        oScript.OpenPopUpWindow("OpenWindowAddServiceDetails", "Pop_AddInvoiceDetailFromOrderService.aspx?idSupplier=" + hdnSupplierId.Value + "&idInvoice=" + IdInvoice, 800, 600), true);
                    
                }

                updateBtnException();

                lblDetalles.Text = Resources.SupplyTrack.Details;
                lblHeaderInfo.Text = Resources.SupplyTrack.HeaderInformation;
                lblFlexField1.Text = Objects.FlexFieldExtender.DisplayNameResource(new FacturaCompra(), "flexField1");

                if (SCM == true)
                {
                    lbleDocument.Visible = false;
                    txteDocument.Visible = false;
                    hlkVUCEM.Visible = false;// Link documentos electronicos VUCEM
                    if (SCMExtraCharges)
                    {
                        if (!new SecurityBLL(getLoginInfo()).IsInRole("1272"))
                        {
                            exception.Hide = true;
                        }
                    }
                    else
                    {
                        if (!new SecurityBLL(getLoginInfo()).IsInRole("1271"))
                        {
                            exception.Hide = true;
                        }
                    }

                }
                else
                {
                    if (!new SecurityBLL(getLoginInfo()).IsInRole("1270"))
                    {
                        exception.Hide = true;
                    }
                }

                #region ReinvoicePostback

                if (Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "reinvoicePostBack")
                {
                    applyReinvoice();
                }
                #endregion


                #region ServiceInvoicePostBack
                //post back posteado por el script del popup de la búsqueda de ordenes de almacenaje
                if (Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "ServiceInvoicePostBack")
                {
                    Fill_Invoice(IdInvoice);
                }
                #endregion

                #region UpdateInvoicesHTSCode
                if (Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "UpdateInvoicesHTSCode")
                {
                    int invoiceId = int.Parse(Request.Params[postEventArgumentID]);

                    updateFracciones(invoiceId);
                }
                #endregion

                #region UpdateInvoicesTipoCambio
                if (Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "UpdateInvoicesTipoCambio")
                {
                    int intIdInvoice = int.Parse(Request.Params[postEventArgumentID]);
                    UpdateTipoCambio(intIdInvoice);
                }
                #endregion

                #region CloseInvoice
                if (Request.Params[postEventSourceID] != null && Request.Params[postEventSourceID] == "CloseInvoice")
                {
                    int intInvoiceId = int.Parse(Request.Params[postEventArgumentID]);
                    CloseInvoice(intInvoiceId);
                }
                #endregion

                int idInvoice = (int)(this.ViewState["IdInvoice"] ?? int.Parse(Request.QueryString["IdInvoice"] ?? "-1"));

                if (idInvoice != -1)
                {
                    BLL.FacturaCompraBLL blob = new FacturaCompraBLL(getLoginInfo());
                    FacturaCompra objToEdit = blob.Select(idInvoice);

                    if (objToEdit.Status == '1' && objToEdit.IndicadorEstado == "F")
                    {
                        btnAuthorizeReject.Style.Add("display", "none");
                        btnAuthorizeReject.Style.Add("width", "0px");

                        btnSendNotification.Visible = false;
                    }
                    else if (objToEdit.Status != '1' && objToEdit.IndicadorEstado == "F")
                    {
                        btnAuthorizeReject.Style.Add("display", "inline-block");                        
                        btnAuthorizeReject.Disabled = false;
                        btnAuthorize.Enabled = true;
                        btnReject.Enabled = true;
                        if (!blFC.CanApprove())
                            btnAuthorizeReject.Style.Add("display", "none");

                        btnSendNotification.Visible = false;
                    }

                    if (objToEdit.Hazmat == true)
                    {
                        imgWarningCurrencyPurchase.Visible = true;
                        lblHazmat.Visible = true;
                    }
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddAdvances"))
                {

                    if (hdnIdInvoiceForRedirect.Value == "-1"
                        || hdnIdInvoiceForRedirect.Value == ""
                        || hdnIdInvoiceForRedirect.Value == null)
                    {
                        hdnIdInvoiceForRedirect.Value = IdInvoice.ToString();
                    }

                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddAdvances",
                    oScript.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvancedPayment.aspx", hdnIdInvoiceForRedirect.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);
                }
            }
            catch (SupplyTrackValidationException supplyTrackException)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(supplyTrackException.Message);
            }

            if (!IsPostBack)
            {
                NoTaxes();
            }

            SecurityBLL blSec = new SecurityBLL(getLoginInfo());
            if (blSec.IsInRole("1230"))
            {
                btnNew.Visible = true;
            }
            else
            {
                btnNew.Visible = false;
            }

            //FEV-275
            if (blSec.IsInRole("1476") && new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameBool("EnableRemesa").BoolResult)//se agrega configuración de EnableRemesa
                trLinkInvoiceToPedimentoConsolidated.Visible = true;
            else
                trLinkInvoiceToPedimentoConsolidated.Visible = false;



            if (Request.QueryString[LAST_INVOICE] == LOAD)
            {
                ButtonLastInvoice_Click(null, null);
            }


            if (Page.IsPostBack)
            {
                if (Session["PurchaseInvoiceException"] != null)
                {
                    lblExceptions.Text = (string)Session["PurchaseInvoiceException"];
                    Session["PurchaseInvoiceException"] = null;
                }
            }
            else
            {
                if (Request.QueryString["Exception"] != null)
                {
                    lblExceptions.Text = HttpUtility.HtmlEncode(Request.QueryString["Exception"]);
                    Session["PurchaseInvoiceException"] = lblExceptions.Text;
                }
                else
                {
                    lblExceptions.Text = string.Empty;
                    Session["PurchaseInvoiceException"] = null;
                }
            }

            lblErrorDetail.Text = Resources.SupplyTrack.ErrorDeleteInvoiceDetail;
            lblErrorDetail.Visible = false;

            int idInvoiceFac = (int)(this.ViewState["IdInvoice"] ?? int.Parse(Request.QueryString["IdInvoice"] ?? "-1"));

            if (idInvoiceFac != -1)
            {
                BLL.FacturaCompraBLL blob = new FacturaCompraBLL(getLoginInfo());
                FacturaCompra objToEdit = blob.Select(idInvoiceFac);
                bool boolUpdateAllCity = false;
                bool boolUpdateAllState = false;

 
                if (!Page.IsPostBack)
                {
                    BLL.FacturaBLL blob1 = new FacturaBLL(getLoginInfo());
                    Factura objToEdit1 = blob1.Selectfactura(idInvoiceFac);
                    boolUpdateAllCity = objToEdit1.SentCity;
                    boolUpdateAllState = objToEdit1.SentState;
                    chkCity.Checked = boolUpdateAllCity;
                    chkState.Checked = boolUpdateAllState;
                }

                //*ReadOnly si es mercancia liberada
                if (IsFacturaModulated(idInvoiceFac))
                {
                    BloquearCamposMercanciaLiberada();
                }
                
            }

            //*Validaciones de campos bloqueados
            if (idInvoiceFac > 0)
            {
                HabilitarCamposCOVE(idInvoiceFac);
            }

        }
    }
}
