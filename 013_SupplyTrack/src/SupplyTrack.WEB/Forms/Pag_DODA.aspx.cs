/*
 * Code-behind for the page that creates, edits, sends, checks the status of, deletes and releases
 * one DODA or PITA record, with its pedimento details, containers, seals and carta porte folios.
 * Postback handlers fill the header dropdowns and save the header through DODABLL. They then
 * register client scripts, and those scripts call the static web methods below with JSON string
 * arrays to save details and containers. The current record id comes from the IdDODA query string
 * or, after the first save, from hdnIdDODA. Status codes are read as StatusDODA.Code strings and
 * compared with EnumMLStatusValue names, and these decide which buttons are enabled or visible.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Web.Services;
using Newtonsoft.Json;
using System.Xml;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using System.Text;
using Brimelor.Shared.Enums;
using Brimelor.Shared.Layout;
using SupplyTrack.Layout;
using System.Drawing;
using Brimelor.Shared;
using SupplyTrack.Enums;
using SupplyTrack.WEB.Scripts;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Instance handlers work on the server controls of one request. The static web methods work
    /// only from their JSON parameters and the login info. The two sides share state only through
    /// the BLL classes and the hidden fields that the client posts back.
    /// </summary>
    public class Pag_DODA : SupplyTrackPage
    {
        #region Controls

        /// <summary>
        /// Rebuilt on every Page_Load from the resource name in the AppStrings app setting and the
        /// executing assembly.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpDODA;
        protected Button btnPrint;
        protected Button btnSearch;
        protected Button btnNew;
        protected Button btnClear;
        protected Panel Panel1;
        protected Label lblError;
        /// <summary>
        /// Holds the id of a record created while this page is open, so IdDoda still resolves on
        /// later postbacks when the query string has no IdDODA.
        /// </summary>
        protected HiddenField hdnIdDODA;
        /// <summary>
        /// Page_Load sets it to 0 on the first request and to 1 on every postback.
        /// </summary>
        protected HiddenField hdnPostBack;
        /// <summary>
        /// FillDODA fills it with the saved selection as comma-ended entries: id;R for a remesa,
        /// id;E for a partial shipment, and a negated invoice id for containers tied to an
        /// invoice-per-pedimento row.
        /// </summary>
        protected HiddenField hdnSelectedId;
        /// <summary>
        /// btnContinue_Click compares these three with the current customs, patent and carrier.
        /// btnEditHeader_Click and ddlCustoms_SelectedIndexChanged clear them, so the next Continue
        /// searches the pedimentos again.
        /// </summary>
        protected HiddenField hdnAduana;
        protected HiddenField hdnPatente;
        protected HiddenField hdnCarrier;
        /// <summary>
        /// Emptied by btnContinue_Click whenever the pedimento list is rebound.
        /// </summary>
        protected HiddenField hdnPedimentoSelection;
        protected Label lblTransactionNumber;
        protected TextBox txtTransactionNumber;
        protected LinkButton aLinkEdit;
        protected Label lblMLStatus;
        protected Label lblMLStatusValue;
        protected Label lblIntegrationNumber;
        protected Label lblIntegrationNumberValue;
        protected LinkButton aLinkDeleteIntNum;
        protected Label lblSATStatus;
        protected Label lblSATStatusValue;
        protected Label lblOperationType;
        protected RadioButtonList rdbOperationType;
        protected Label lblFastId;
        protected TextBox txtFastId;
        protected Label lblDocumentType;
        protected RadioButtonList rdbDocumentType;
        protected Label lblCarrier;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtCarrier;
        protected Label lblCustoms;
        protected DropDownList ddlCustoms;
        protected RequiredFieldValidator requiredDdlCustoms;
        protected Label FacturasSinTransportista;
        protected CheckBox chkFacturasSinTransportista;
        /// <summary>
        /// FillDODA sets it to 1, and checks chkFacturasSinTransportista, when
        /// DODADetailBLL.HabilitarCheckBox returns true for the record.
        /// </summary>
        protected HiddenField hdnFacturasSinTransportista;
        protected Label lblPatentNumber;
        protected DropDownList ddlPatentNumber;
        protected RequiredFieldValidator requiredDdlPatentNumber;
        protected Label lblCAAT;
        protected Label lblCAATValue;
        protected Label lblCustomsSection;
        protected DropDownList ddlCustomsSection;
        protected RequiredFieldValidator requiredDdlCustomsSection;
        protected Label lblTransportType;
        protected DropDownList ddlTransportType;
        protected RequiredFieldValidator requiredDdlTransportType;
        protected Label lblRFC;
        protected DropDownList ddlRFC;
        protected RequiredFieldValidator requiredDdlRFC;
        protected Label lblTransportId;
        protected TextBox txtTransportId;
        protected RequiredFieldValidator RequiredtxtTransportId;
        protected Label lblCartaPorteE;
        protected Button btnCartaPorte;
        protected Label lblUniqueBadgeNumber;
        protected TextBox txtUniqueBadgeNumber;
        protected RequiredFieldValidator requiredUniqueBadgeNumber;
        protected RegularExpressionValidator regexUniqueBadgeNumber;
        protected Button btnEditHeader;
        protected Button btnContinue;
        protected DrameTec.Window.Dialog dlgEditHeader;
        protected Button btnContinueEdit;
        protected Button btnCancelEdit;
        protected DrameTec.Window.Dialog dlgCartaPorte;
        protected UpdatePanel upCartaPorte;
        /// <summary>
        /// Carta porte folios of a record not saved yet, joined by '/', for example F1/F2.
        /// SaveDODAHeader inserts one row per piece after the header insert, and the grid handlers
        /// keep this string in step with the grid.
        /// </summary>
        protected HiddenField hdnRegistroCartaPorte;
        protected GridView grdCartaPorte;
        protected Button btnCloseCartaPorte;
        protected UpdatePanel udpCheckList;
        protected Panel Panel2;
        protected Label lblContainer;
        protected TextBox txtContainer;
        protected CustomValidator requiredTxtContainer;
        protected Label lblPedimentos;
        protected Label lblInvoices;
        protected Label lblSeal;
        protected TextBox txtSeal;
        protected Button btnAddContainer;
        /// <summary>
        /// FillDODA writes one HTML table per manually created container here, and ends each table
        /// with a semicolon.
        /// </summary>
        protected HiddenField hdnContainer;
        protected CheckBoxList chlPedimentos;
        protected CheckBoxList chlInvoices;
        protected CheckBoxList chlContainers;
        protected UpdatePanel udpButtons;
        protected Panel Panel3;
        protected LinkButton alinkPedimentosUSA;
        protected LinkButton aLinkNIU;
        protected Panel Panel4;
        protected Button btnDownloadLayout;
        protected Button btnSave;
        protected Button btnDelete;
        protected Button btnSend;
        protected Button btnUpdateSATStatus;
        protected Button btnDownloadXMLRequest;
        protected Button btnDownloadXMLResponse;
        protected HtmlInputButton btnLiberacionMercancia;
        protected DrameTec.Window.Dialog dlgDeleteDoda;
        protected Label lblDodaPitaDelete;
        protected Button btnDeleteDoda;
        protected Button CloseDeleteDoda;
        protected DrameTec.Window.Dialog dlgSave;
        protected Button btnSaveContinue;
        protected Button btnSaveCancel;
        protected DrameTec.Window.Dialog dlgConsultStatusDoda;
        /// <summary>
        /// Holds "1" when ApplicationSettings.AutomateRequestDodaStatus is on and "0" otherwise;
        /// written by SetUpAutomateRequestDodaStatus.
        /// </summary>
        protected HiddenField hdnCallWSConsultaStatus;
        protected Button btnAceptarConsultStatusDoda;
        protected DrameTec.Window.Dialog dlgSendDODA;
        protected Label lblDodaPitaConfirmation;
        protected Button btnConfirmSentDoda;
        protected Button btnCloseDlgSendDoda;
        protected DrameTec.Window.Dialog dlgConfirmarLiberarMercancia;
        protected Label ModulateRemesaMsg;
        protected HiddenField HiddenField1;
        protected Button btnYes;
        protected HtmlInputButton btnNo;
        protected DrameTec.Window.Dialog dlgConfirmarEliminarNumeroIntegracion;
        protected Label lblNumeroIntegracionDelete;
        protected Button btnDeleteIntegrationNumber;
        protected Button btnCloseDeleteIntegrationNumber;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        protected HtmlInputHidden hdnFlagFill;
        protected HtmlInputHidden hdnFlagFill2;

        /// <summary>
        /// Hides the base property with a direct cast, so reading it when the previous page is of
        /// another type throws InvalidCastException.
        /// </summary>
        public new Pag_DODA PreviousPage
        {
            get
            {
                return (Pag_DODA)base.PreviousPage;
            }
        }

        #endregion

        /// <summary>
        /// Static, so one list lives across requests. AutomateRequestDodaStatusWS appends each
        /// response error text, and btnAceptarConsultStatusDoda_Click reports the distinct ones and
        /// clears it.
        /// </summary>
        private static List<string> ListErrorsMessages = new List<string>();

        /// <summary>
        /// Each URL names one of this page's static web methods after the page path, with
        /// SiteAddress as the prefix. Renaming a web method means changing its string here too.
        /// </summary>
        public string SelectInvoicesURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SelectInvoices";
        public string SelectContainersURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SelectContainers";
        public string SelectCAATURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SelectCAAT";
        public string SaveDODADetailRemesa = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SaveDODADetailRemesaWS";
        public string SaveDODADetail = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SaveDODADetailWS";
        public string SaveContainerRemesa = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SaveContainerRemesaWS";
        public string SaveContainer = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SaveContainerWS";
        public string DeleteOrAddDetailRemesa = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/DeleteOrAddDetailRemesaWS";
        public string DeleteOrAddDetail = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/DeleteOrAddDetailWS";
        public string DeleteOrAddDetailNotRemesa = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/DeleteOrAddDetailNotRemesaWS";
        public string PageURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx";
        /// <summary>
        /// Points at GetListContainersFromContainerWS2, not at a method with the property's own
        /// name.
        /// </summary>
        public string GetListContainersFromContainerWS
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/GetListContainersFromContainerWS2";
            }
        }

        public string SelectPedimentosNOConsolidadosURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SelectPedimentosNOConsolidados";
        public string SelectContainersYCAATPNCURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SelectContainersYCAATPNC";
        public string SelectCAATPNCURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/SelectCAATPNC";
        public string DeleteContainer = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/DeleteContainerWS";

        /// <summary>
        /// Resolution order is the IdDODA query string, then hdnIdDODA, else -1. A page opened
        /// without a query string fails the first parse, and after a save the hidden field supplies
        /// the id. Each read parses again, so once btnSave_Click stores a new id, later reads in
        /// the same request already return it.
        /// </summary>
        public int IdDoda
        {
            get
            {
                int i;

                if (int.TryParse(Request.QueryString["IdDODA"], out i))
                {
                    return i;
                }
                else if (int.TryParse(this.hdnIdDODA.Value, out i))
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Reads the MaxContainersNumber setting through SettingsBLL on every access; nothing is
        /// cached.
        /// </summary>
        public int MaxContainersNumberConfig
        {
            get
            {
                return new SettingsBLL(LoginInfo.CurrentLoginInfo).SelectColumnValueFromSettinsByColumnNameInt("MaxContainersNumber").IntResult;
            }
        }

        /// <summary>
        /// Same lookup for MaxSealsNumber, but the LoginInfo is taken straight from the
        /// objLoginInfo session entry instead of LoginInfo.CurrentLoginInfo.
        /// </summary>
        public int MaxSealsNumberConfig
        {
            get
            {
                var loginInfoController = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
                return new SettingsBLL(loginInfoController).SelectColumnValueFromSettinsByColumnNameInt("MaxSealsNumber").IntResult;
            }
        }

        #region EventHandlers

        /// <summary>
        /// On the first request, fills the customs, transport type and RFC lists and, for a saved
        /// record, the whole form. On postbacks it only restores the JSvalue attributes. On every
        /// request it then sets up printing, the XML and release buttons, locking of modulated
        /// records and the carta porte controls. Event handlers run after Page_Load, so clearing
        /// lblError here still lets a handler's message show.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                hdnPostBack.Value = "0";
                // FillCustoms must run before FillDODA, because FillDODA selects the saved customs
                // value in ddlCustoms and rebuilds the patent list from it.
                FillCustoms();
                FillTransportType();
                FillRFC();

                if (IdDoda > 0)
                {
                    FillDODA();
                }

                //When is a DODA the Badge Unique Number could not be shown.
                if (rdbDocumentType.SelectedValue == "DODA")
                    requiredUniqueBadgeNumber.Visible = false;

                // The badge number regex validator starts hidden on every first load;
                // rdbDocumentType_SelectedIndexChanged shows it again for a PITA.
                regexUniqueBadgeNumber.Visible = false;
            }
            else
            {
                hdnPostBack.Value = "1";
                // ListItem attributes are not kept in view state, so the JSvalue attributes of
                // chlPedimentos have to be added again on each postback.
                FillJSValue();
            }

            lblError.Text = "";

            btnPrint.Visible = IdDoda > 0 ?  true: false;

            DODABLL objPrintDODABLL = new DODABLL(getLoginInfo());
            DODA objPrintDOda = new DODA();

            if (IdDoda > 0)
            {
                btnPrint.Visible = true;             
            }
            else
            {
                btnPrint.Visible = false;
            }

            Script objScript = new Script();
            // Registers a client function OpenPrintInvoice that opens the print page with Tipo=RD
            // and the current id. For a record not saved yet the id in the URL is -1.
            ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenPrintInvoice", objScript.OpenPopUpWindowWithoutQuotes("OpenPrintInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=RD&Id=" + IdDoda + "'", 800, 600), true);

            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            //If postback is from Select All From Pop Up Reload Data
            switch (Request.Params[postEventSourceID])
            {
                // The switch reads the request parameter named by postEventSourceID. Only
                // PostBackFromPedimentosUSA is handled, and it reruns FillDODA for a saved record
                // so the form shows the new data.
                case "PostBackFromPedimentosUSA":
                    if (IdDoda > 0)
                    {
                        FillDODA();
                    }
                    break;
            }

            if (IdDoda > 0)
            {

                btnDownloadXMLVisible();

                DODABLL objDODABLL = new DODABLL(getLoginInfo());
                DODA objDODA = new DODA();

                // The record is read again here only for the release-button check; FillDODA does
                // its own read.
                objDODA = objDODABLL.Select(IdDoda);

                // The release button needs the release permission and an integration number.
                // IntegrationNumber is only tested for null, so an empty string still shows the
                // button.
                if (bPermisoLiberarEmbarque && objDODA != null && objDODA.IntegrationNumber != null)
                {
                    btnLiberacionMercancia.Visible = true;
                }

                // A modulated record has its editing controls disabled on every request, after the
                // buttons above have been set up.
                if (IsDODAModulated(IdDoda))
                {
                    BloquearCamposMercanciaLiberada();
                }
            }
            else
            {
                btnDownloadXMLRequest.Visible = false;
                btnDownloadXMLResponse.Visible = false;
                btnLiberacionMercancia.Visible = false;
            }

            //Se ocultan botones cuando la fecha actual es menor a la de puesta en práctica de DODAs con carta porte
            if (System.DateTime.Now < ApplicationSettings.DodaPitaCCPStartdate)
            {
                // Before DodaPitaCCPStartdate the carta porte label, button and dialog are hidden.
                // The dialog is cast to Control to reach its Visible property.
                lblCartaPorteE.Visible = false;
                btnCartaPorte.Visible = false;
                ((Control)dlgCartaPorte).Visible = false;
            }

        }

        protected void CloseDeleteDoda_Click(object sender, EventArgs e)
        {
            dlgDeleteDoda.VisibleOnLoad = false;
        }

        /// <summary>
        /// Asks DODABLL for the current status of the record. On success it reads the record again
        /// to refresh the integration number, the ML and SAT status labels, and the delete and
        /// update buttons. An integration number of "0" is shown as empty, like a missing one. On
        /// failure the remote error text from the out parameter is shown in lblError.
        /// </summary>
        protected void btnUpdateSATStatus_Click(object sender, EventArgs e)
        {
            DODABLL objDODABLL;
            DODA objDoda;
            StatusDODABLL objStatusDODABLL;
            string strResponseError;
            bool integrationNumberSucessful;

            try
            {
                objDODABLL = new DODABLL(getLoginInfo());
                objDoda = new DODA();
                objStatusDODABLL = new StatusDODABLL(getLoginInfo());
                strResponseError = string.Empty;
                // strResponseError receives the remote message that the else branch shows when the
                // request fails.
                integrationNumberSucessful = objDODABLL.ConsultStatusDODAGetErrorMessages(IdDoda, out strResponseError);

                if (integrationNumberSucessful)
                {
                    objDoda = objDODABLL.Select(IdDoda);

                    if (!string.IsNullOrEmpty(objDoda.IntegrationNumber) && objDoda.IntegrationNumber != "0")
                    {
                        lblIntegrationNumberValue.Text = objDoda.IntegrationNumber;

                        if (bPermisoEliminarNumeroIntegracion)
                        {
                            aLinkDeleteIntNum.Visible = true;
                        }
                    }
                    else
                    {
                        lblIntegrationNumberValue.Text = "";
                        aLinkDeleteIntNum.Visible = false;
                    }


                    lblMLStatusValue.Text = objStatusDODABLL.SelectStatusDODAById(objDoda.IdStatusML).Description;
                    // IdStatusSAT is nullable, and a null SAT status is looked up as id 0 through
                    // GetValueOrDefault.
                    lblSATStatusValue.Text = objStatusDODABLL.SelectStatusDODAById(objDoda.IdStatusSAT.GetValueOrDefault()).Description;
                    EnableOrDisable_btnDelete(IdDoda);
                    EnableOrDisable_btnUpdateSATStatus(IdDoda);
                }
                else
                {
                    lblError.Text = Resources.SupplyTrack.TheRemoteServerReturned + ": " + strResponseError;
                    lblError.ForeColor = Color.Red;
                }

            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = Resources.Errors.ErrorSendingDODA + " " + ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                lblError.ForeColor = Color.Red;

            }
        }

        /// <summary>
        /// Closes the confirmation dialog first so the same response does not show it again.
        /// </summary>
        protected void btnConfirmSentDoda_Click(object sender, EventArgs e)
        {
            dlgSendDODA.VisibleOnLoad = false;
            SendDODA();
        }

        protected void btnCloseDlgSendDoda_Click(object sender, EventArgs e)
        {
            dlgSendDODA.VisibleOnLoad = false;
        }

        /// <summary>
        /// Sends the record unless its ML status is MODNS. A MODNS record goes through
        /// btnSaveContinue_Click instead, which saves the header first and then sends. Only an
        /// EsperarSAT result counts as sent. The form is then refreshed from the stored record,
        /// Send is disabled, status polling is set up and the transaction number edit link is
        /// hidden. Any other result only shows the send error.
        /// </summary>
        private void SendDODA()
        {
            DODABLL objDODABLL;
            DODA objDoda;
            StatusDODABLL objStatusDODABLL;
            try
            {
                objDODABLL = new DODABLL(getLoginInfo());
                objDoda = new DODA();
                objStatusDODABLL = new StatusDODABLL(getLoginInfo());

                // The record is loaded here only to read its ML status code.
                if (objStatusDODABLL.SelectStatusDODAById(objDODABLL.Select(IdDoda).IdStatusML).Code != EnumMLStatusValue.MODNS.ToString())
                {
                    // 0 = not sent, 1 = sent successfull, 2 = sent with error.
                    if (objDODABLL.SentDODA(IdDoda) == EnumErrorMessage.EsperarSAT)
                    {
                        objDoda = objDODABLL.Select(IdDoda);
                        txtTransactionNumber.Text = objDoda.TransactionNumber;
                        this.lblMLStatusValue.Text = objStatusDODABLL.SelectStatusDODAById(objDoda.IdStatusML).Description;
                        this.lblSATStatusValue.Text = objStatusDODABLL.SelectStatusDODAById(objDoda.IdStatusSAT.GetValueOrDefault()).Description;
                        btnSend.Enabled = false;
                        btnUpdateSATStatus.Visible = true;
                        aLinkEdit.Visible = false;
                        SetUpAutomateRequestDodaStatus();
                    }
                    else
                    {
                        this.lblError.Text = Resources.Errors.ErrorSendingDODA;
                        this.lblError.ForeColor = Color.Red;
                    }
                }
                else//On Demand
                {
                    // Passes null EventArgs; btnSaveContinue_Click reads neither argument.
                    btnSaveContinue_Click(this, null);
                }

            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Only opens the confirmation dialog, with DODA or PITA texts chosen from the document
        /// type radio. The send itself happens in btnConfirmSentDoda_Click.
        /// </summary>
        protected void btnSend_Click(object sender, EventArgs e)
        {
            dlgSendDODA.VisibleOnLoad = true;

            if (rdbDocumentType.SelectedValue == "DODA")
            {
                lblDodaPitaConfirmation.Text = Resources.SupplyTrack.SendDodaConfirmation;
                dlgSendDODA.Title = Resources.SupplyTrack.SendDodaTitle;
            }
            else
            {
                lblDodaPitaConfirmation.Text = Resources.SupplyTrack.SendPitaConfirmation;
                dlgSendDODA.Title = Resources.SupplyTrack.SendPitaTitle;
            }
        }

        /// <summary>
        /// DODALayout writes the layout file into Page.Response; a false return shows the layout
        /// error instead.
        /// </summary>
        protected void btnDownloadLayout_Click(object sender, EventArgs e)
        {
            try
            {

                DODALayout objLayout = new DODALayout();
                objLayout.IdDoda = IdDoda;
                LayoutResult results = new LayoutResult();
                if (!objLayout.DownloadLayout(Page.Response, results))
                {
                    lblError.Text = Resources.Errors.ErrorDownloadLayoutDoda;
                }


            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
            }
        }

        /// <summary>
        /// Toggles manual entry of the transaction number. The first click enables the box and
        /// relabels the link Cancel. The second disables the box, relabels the link Edit and clears
        /// the text. UpdateDODAHeader marks a number as manual only while the box is enabled.
        /// </summary>
        protected void aLinkEdit_Click(object sender, EventArgs e)
        {
            if (!txtTransactionNumber.Enabled)
            {
                this.aLinkEdit.Text = Resources.SupplyTrack.Cancel;
                this.txtTransactionNumber.Enabled = true;
                return;
            }
            this.aLinkEdit.Text = Resources.SupplyTrack.Edit;
            this.txtTransactionNumber.Enabled = false;
            this.txtTransactionNumber.Text = "";
        }

        protected void aLinkNIU_Click(object sender, EventArgs e)
        {
            // Opens the NIU popup for the current id in a new browser window.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenPopAddNIU", "window.open('Pop_AddNIU.aspx?IdDoda=" + IdDoda + "',null,'width=600,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        protected void alinkPedimentosUSA_Click(object sender, EventArgs e)
        {
            // Passes the operation type and the link's client id to the popup along with the
            // record id.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenPopPedimentoUSA", "window.open('Pop_PedimentosUSA.aspx?idDoda=" + IdDoda + "&OperationType=" + rdbOperationType.SelectedValue + "&CtlID=" + alinkPedimentosUSA.ClientID + "',null,'width=600,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        /// <summary>
        /// Clears the three remembered header values, so the next btnContinue_Click searches the
        /// pedimentos again for the edited header.
        /// </summary>
        protected void btnEditHeader_Click(object sender, EventArgs e)
        {
            dlgEditHeader.VisibleOnLoad = true;
            hdnAduana.Value = "";
            hdnPatente.Value = "";
            hdnCarrier.Value = "";
        }

        /// <summary>
        /// Second choice of dlgSave: saves the header without sending. It sets the ML status to
        /// MODNS, clears the SAT status, re-enables Send and lets the client function
        /// UpdateDetailRemesa refresh the details.
        /// </summary>
        protected void btnSaveCancel_Click(object sender, EventArgs e)
        {
            dlgSave.VisibleOnLoad = false;
            DODA objDoda = new DODA();
            StatusDODABLL objStatusDODABLL = new StatusDODABLL(getLoginInfo());
            DODABLL objDODABLL = new DODABLL(getLoginInfo());

            // UpdateDODAHeader writes the header first. The record is then read again, so the
            // status change below is applied on top of the saved header.
            UpdateDODAHeader();

            objDoda = objDODABLL.Select(IdDoda);
            objDoda.IdStatusML = objStatusDODABLL.SelectStatusByCode(EnumMLStatusValue.MODNS.ToString()).IdStatusDODA;
            objDODABLL.ClearSATStatus(IdDoda);
            objDODABLL.Update(objDoda);
            lblSATStatusValue.Text = "--";
            SetTextAndColor_lblMLStatusValue(EnumMLStatusValue.MODNS);
            btnSend.Enabled = true;
            btnUpdateSATStatus.Visible = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "UpdateDODADetail", "UpdateDetailRemesa('" + IdDoda.ToString() + "');", true);
        }

        /// <summary>
        /// First choice of dlgSave, and the send path for MODNS records. It saves the header and
        /// sends the record. On EsperarSAT, IdStatusSAT gets the id of the status whose code is
        /// GENER, and the form shows the new transaction and integration numbers. Any other result
        /// sets the record back to MODNS with Send enabled.
        /// </summary>
        protected void btnSaveContinue_Click(object sender, EventArgs e)
        {
            EnumErrorMessage enumResult;

            dlgSave.VisibleOnLoad = false;

            UpdateDODAHeader();

            LoginInfo objLoginInfo = getLoginInfo();
            DODABLL objDODABLL = new DODABLL(objLoginInfo);
            StatusDODABLL objStatusDODABLL = new StatusDODABLL(objLoginInfo);
            DODA objDoda;
            enumResult = objDODABLL.SentDODA(IdDoda);
            // 0 = not sent, 1 = sent successfull, 2 = sent with error.
            if (enumResult ==  EnumErrorMessage.EsperarSAT)
            {
                objDoda = objDODABLL.Select(IdDoda);

                objDoda.IdStatusSAT = objStatusDODABLL.SelectStatusByCode(EnumMLStatusValue.GENER.ToString()).IdStatusDODA;


                objDODABLL.Update(objDoda);

                txtTransactionNumber.Text = objDoda.TransactionNumber;

                // Shown as -- until an integration number is present; the delete link appears only
                // with a number and the matching permission.
                lblIntegrationNumberValue.Text = "--";
                aLinkDeleteIntNum.Visible = false;
                if (!string.IsNullOrEmpty(objDoda.IntegrationNumber))
                {
                    lblIntegrationNumberValue.Text = objDoda.IntegrationNumber;
                    if (bPermisoEliminarNumeroIntegracion)
                    {
                        aLinkDeleteIntNum.Visible = true;
                    }
                }
                EnableOrDisable_btnUpdateSATStatus(IdDoda);
                EnableOrDisable_btnSend(IdDoda);
                SetTextAndColor_lblMLStatusValue(EnumMLStatusValue.GENER);
                SetUpAutomateRequestDodaStatus();
            }
            else
            {
                objDoda = new DODA();
                objDoda = objDODABLL.Select(IdDoda);
                objDoda.IdStatusML = objStatusDODABLL.SelectStatusByCode(EnumMLStatusValue.MODNS.ToString()).IdStatusDODA;
                objDODABLL.Update(objDoda);
                SetTextAndColor_lblMLStatusValue(EnumMLStatusValue.MODNS);
                btnSend.Enabled = true;
                btnUpdateSATStatus.Visible = false;
            }
        }

        /// <summary>
        /// Confirms header editing: hides the detail and pedimento panels and unlocks the header
        /// through EnableHeader.
        /// </summary>
        protected void btnContinueEdit_Click(object sender, EventArgs e)
        {
            Panel2.Visible = false;
            Panel3.Visible = false;
            EnableHeader();
            this.dlgEditHeader.VisibleOnLoad = false;

        }

        /// <summary>
        /// Closing without editing reruns the client chlPedimentos_Click, so the check lists are
        /// filled again.
        /// </summary>
        protected void btnCancelEdit_Click(object sender, EventArgs e)
        {
            dlgEditHeader.VisibleOnLoad = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "chlPedimentos_Click_CancelEdit", "chlPedimentos_Click();", true);
        }

        /// <summary>
        /// For a new record, inserts the header and shows the record's buttons. For a saved record
        /// it checks the ML status. Below SENTD it updates the header. For a record sent without an
        /// integration number it restarts the status and then updates. For a sent and integrated
        /// record it opens dlgSave to choose between sending and saving only. Each save path
        /// registers the client function saveDODADetailRemesa, with true for a new record and false
        /// for an update.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                StatusDODABLL objStatusDODABLL = new StatusDODABLL(getLoginInfo());
                int integerValue;
                if (IdDoda <= 0)
                {
                    // SaveDODAHeader returns -1 after it has already put the error in lblError, so
                    // nothing more runs then.
                    integerValue = SaveDODAHeader();
                    if (integerValue > 0)
                    {
                        DODABLL objDODABLL = new DODABLL(getLoginInfo());
                        StatusDODA objStatusDODA = new StatusDODA();
                        objStatusDODA = objStatusDODABLL.SelectStatusDODAById(objDODABLL.Select(integerValue).IdStatusML);

                        // Stores the new id so IdDoda resolves to it for the rest of this request
                        // and on later postbacks.
                        hdnIdDODA.Value = integerValue.ToString();
                        lblMLStatusValue.Text = objStatusDODA.Description;
                        btnDownloadLayout.Visible = true;
                        btnDelete.Visible = true;
                        btnSend.Visible = true;
                        // NSSAT, which is set when a transaction number was typed by hand,
                        // disables Send and shows the status-update button instead.
                        btnSend.Enabled = objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? false : true;
                        btnUpdateSATStatus.Visible = objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? true : false;
                        Panel3.Visible = true;
                        alinkPedimentosUSA.Visible = true;
                        // A new record has no US pedimentos yet, so the link's count suffix starts
                        // at zero.
                        alinkPedimentosUSA.Text += " (0)";
                        // The NIU link is shown only when the transport type value is 225 or 311.
                        aLinkNIU.Visible = ddlTransportType.SelectedValue == "225" || ddlTransportType.SelectedValue == "311";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "SaveDODADetail", "saveDODADetailRemesa(" + integerValue + ", true);", true);
                    }
                }
                else
                {
                    DODABLL objDODABLL = new DODABLL(getLoginInfo());
                    DODA objDODA = new DODA();

                    objDODA = objDODABLL.Select(IdDoda);

                    ContainerBLL objContainerBLL = new ContainerBLL(getLoginInfo());
                    // Runs before the status check, so all containers of the record are removed
                    // whichever path follows.
                    objContainerBLL.DeleteByIdDODA(IdDoda);

                    //Only if the DODA has not been sent can it be editable (header).
                    if (objStatusDODABLL.SelectStatusDODAById(objDODA.IdStatusML).Code != EnumMLStatusValue.SENTD.ToString())
                    {
                        UpdateDODAHeader();
                        StatusDODA objStatusDODA = new StatusDODA();
                        objStatusDODA = objStatusDODABLL.SelectStatusDODAById(objDODABLL.Select(IdDoda).IdStatusML);
                        btnSend.Enabled = objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? false : true;
                        btnUpdateSATStatus.Visible = objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? true : false;
                        lblMLStatusValue.Text = objStatusDODA.Description;
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "SaveDODADetail", "saveDODADetailRemesa(" + IdDoda + ", false);", true);
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "UpdateDODADetail", "UpdateDetailRemesa('" + IdDoda.ToString() + "');", true);
                    }
                    else
                    {
                        //If transaction number has been sent let the
                        // user edit the header when doda is not
                        // integrated (no integration number)
                        if (objDODA.Sent && string.IsNullOrEmpty(objDODA.IntegrationNumber))
                        {
                            // RestartDodaStatus resets the sent state. The transaction number box
                            // is then cleared, so UpdateDODAHeader saves the header with a null
                            // transaction number.
                            objDODABLL.RestartDodaStatus(IdDoda);
                            txtTransactionNumber.Text = "";
                            UpdateDODAHeader();
                            StatusDODA objStatusDODA = new StatusDODA();
                            objStatusDODA = objStatusDODABLL.SelectStatusDODAById(objDODABLL.Select(IdDoda).IdStatusML);
                            btnSend.Enabled = objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? false : true;
                            btnUpdateSATStatus.Visible = objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? true : false;
                            lblMLStatusValue.Text = objStatusDODA.Description;
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "SaveDODADetail", "saveDODADetailRemesa(" + IdDoda + ", false);", true);
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "UpdateDODADetail", "UpdateDetailRemesa('" + IdDoda.ToString() + "');", true);
                            // Returns early so the dlgSave dialog below is not opened.
                            return;
                        }

                        // For a sent and integrated record, dlgSave hands the choice to
                        // btnSaveContinue_Click or btnSaveCancel_Click.
                        dlgSave.VisibleOnLoad = true;
                    }
                }
            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Only opens the delete confirmation, with DODA or PITA texts; btnDeleteDoda_Click does
        /// the deletion.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {

            try
            {
                DODABLL objDODABLL = new DODABLL(getLoginInfo());
                DODA objDODA = new DODA();

                objDODA = objDODABLL.Select(IdDoda);

                dlgDeleteDoda.VisibleOnLoad = true;

                if (rdbDocumentType.SelectedValue == "DODA")
                {
                    lblDodaPitaDelete.Text = Resources.SupplyTrack.DeleteDodaConfirmation;
                    dlgDeleteDoda.Title = Resources.SupplyTrack.DodaDeleteTitle;
                }
                else
                {
                    lblDodaPitaDelete.Text = Resources.SupplyTrack.DeletePitaConfirmation;
                    dlgDeleteDoda.Title = Resources.SupplyTrack.PitaDeleteTitle;
                }

            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// A record with both a transaction number and an integration number is first deleted at
        /// SAT through DeleteDODA. Its local rows are removed only when that call returns
        /// EsperarSAT. Any other record is removed locally at once. Local removal runs in this
        /// order: US pedimentos, carta porte folios, containers, details, files, and the DODA row
        /// itself last.
        /// </summary>
        protected void btnDeleteDoda_Click(object sender, EventArgs e)
        {
            dlgDeleteDoda.VisibleOnLoad = false;

            try
            {
                LoginInfo objLoginInfo = getLoginInfo();
                ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);
                DODADetailBLL objDODADetailBLL = new DODADetailBLL(objLoginInfo);
                DODABLL objDODABLL = new DODABLL(objLoginInfo);
                CartaPorteByDODABLL objCartaPorteBLL = new CartaPorteByDODABLL(objLoginInfo);
                PedimentoUSABLL objPedimentoUSABLL = new PedimentoUSABLL(objLoginInfo);
                DODAFilesBLL objDODAFilesBLL = new DODAFilesBLL(objLoginInfo);
                IList<PedimentoUSA> lstPU = new List<PedimentoUSA>();
                DODA objDODA = new DODA();
                objDODA = objDODABLL.Select(IdDoda);
                DODAFiles objDODAFiles = new DODAFiles();
                objDODAFiles.IdDODA = IdDoda;
                // The file rows are read before any deletion, so their ids are still at hand for
                // PhysicalDelete.
                IList<DODAFiles> lstFiles = objDODAFilesBLL.Select(objDODAFiles);


                if (!string.IsNullOrEmpty(objDODA.TransactionNumber) && !string.IsNullOrEmpty(objDODA.IntegrationNumber))
                {

                    string strResponseError = string.Empty;

                    if (objDODABLL.DeleteDODA(this.IdDoda, out strResponseError) == EnumErrorMessage.EsperarSAT)
                    {
                        lstPU = objPedimentoUSABLL.SelectPedimentosbyDODAId(this.IdDoda);

                        foreach (PedimentoUSA item in lstPU)
                        {
                            PedimentoUSA objPedimentoUSA = item;
                            objPedimentoUSABLL.PhysicalDelete(objPedimentoUSA.IdPedimentoUSA);
                        }

                        objCartaPorteBLL.DeleteAllCartaPorteByIdDODA(IdDoda);
                        objContainerBLL.DeleteByIdDODA(IdDoda);
                        objDODADetailBLL.DeleteDetailsByIdDODA(IdDoda);

                        if (lstFiles.Count > 0)
                        {
                            foreach (var objFiles in lstFiles)
                            {
                                var item = objFiles;
                                objDODAFilesBLL.PhysicalDelete(item.IdDODAFile);
                            }
                        }

                        objDODABLL.PhysicalDelete(this.IdDoda);
                        // Passing endResponse false keeps the request from ending in a
                        // ThreadAbortException. The target has no IdDODA, so it opens an empty
                        // form.
                        Response.Redirect("Pag_DODA.aspx", false);
                    }
                    else
                    {
                        // When deletion at SAT fails, every local row is kept and the remote error
                        // text is appended to the message.
                        lblError.Text = Resources.Errors.ErrorDeleteDODASAT + " " + strResponseError;
                        lblError.ForeColor = Color.Red;
                    }
                }
                else
                {
                    lstPU = objPedimentoUSABLL.SelectPedimentosbyDODAId(this.IdDoda);

                    foreach (PedimentoUSA item in lstPU)
                    {
                        PedimentoUSA objPedimentoUSA = item;
                        objPedimentoUSABLL.PhysicalDelete(objPedimentoUSA.IdPedimentoUSA);
                    }

                    objCartaPorteBLL.DeleteAllCartaPorteByIdDODA(IdDoda);
                    objContainerBLL.DeleteByIdDODA(IdDoda);
                    objDODADetailBLL.DeleteDetailsByIdDODA(IdDoda);

                    if (lstFiles.Count > 0)
                    {
                        foreach (var objFiles in lstFiles)
                        {
                            var item = objFiles;
                            objDODAFilesBLL.PhysicalDelete(item.IdDODAFile);
                        }
                    }
                    objDODABLL.PhysicalDelete(this.IdDoda);
                    Response.Redirect("Pag_DODA.aspx", false);
                }
            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Rebuilds the invoice check list from the checked pedimentos. For each one,
        /// RemesaBLL.SelectListInvoices returns ids, and each id is loaded through
        /// FacturaBLL.Select. With nothing checked the list is unbound and emptied.
        /// </summary>
        protected void chlPedimentos_SelectedIndexChanged(object sender, EventArgs e)
        {
            IList<ListItem> lstLstIt = new List<ListItem>();

            foreach (ListItem lstIt in chlPedimentos.Items)
            {
                if (lstIt.Selected)
                {
                    lstLstIt.Add(lstIt);
                }
            }

            if (lstLstIt.Count > 0)
            {
                RemesaBLL objRemesaBLL = new RemesaBLL(getLoginInfo());
                FacturaBLL objFacturaBLL = new FacturaBLL(getLoginInfo());
                IList<Factura> lstFacturas = new List<Factura>();
                IList<int> lstIdRemesa = new List<int>();

                foreach (ListItem item in lstLstIt)
                {
                    // Each id returned here is loaded with FacturaBLL.Select. An invoice listed
                    // under two checked pedimentos is added to the list twice.
                    lstIdRemesa = objRemesaBLL.SelectListInvoices(int.Parse(item.Value));

                    if (lstIdRemesa.Count > 0)
                    {
                        foreach (int li in lstIdRemesa)
                        {
                            lstFacturas.Add(objFacturaBLL.Select(li));
                        }
                    }
                }

                chlInvoices.DataSource = lstFacturas;
                chlInvoices.DataTextField = "NumeroFactura";
                chlInvoices.DataValueField = "IdFactura";
                chlInvoices.DataBind();
            }
            else
            {
                chlInvoices.DataSource = null;
                chlInvoices.DataBind();
            }
        }

        /// <summary>
        /// Moves from the header step to the detail step. When the remembered customs, patent and
        /// carrier equal the current ones, the pedimento list is kept and the client refills the
        /// check lists. Otherwise the pedimentos are searched again with PedimentoFinder and the
        /// list is rebound. Both paths lock the header and show Panel2.
        /// </summary>
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                PedimentoFinder objFinder;
                PedimentoBLL objBLL;
                IList<Pedimento> lstPedimentos;

                // The remembered values are emptied by btnEditHeader_Click and
                // ddlCustoms_SelectedIndexChanged, which forces the search branch below.
                if (hdnAduana.Value == this.ddlCustoms.SelectedValue && hdnPatente.Value == this.ddlPatentNumber.SelectedValue && hdnCarrier.Value == this.txtCarrier.valueID)
                {
                    FillJSValue();
                    this.Panel2.Visible = true;
                    DisableHeader();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "RefillCheckLists", "chlPedimentos_Click();", true);
                }
                else
                {
                    objFinder = new PedimentoFinder();
                    objBLL = new PedimentoBLL(getLoginInfo());
                    lstPedimentos = new List<Pedimento>();

                    //Setting search filters
                    if (this.ddlCustoms.SelectedValue != "-1")
                    {
                        // -1 is the value of the (---) placeholder that each fill method inserts
                        // at index 0, so a placeholder selection leaves that filter unset.
                        objFinder.IdAduanaDespacho = int.Parse(this.ddlCustoms.SelectedValue);
                    }
                    if (this.ddlPatentNumber.SelectedValue != "-1")
                    {
                        objFinder.IdPatente = int.Parse(this.ddlPatentNumber.SelectedValue);
                    }
                    objFinder.OperationType = rdbOperationType.SelectedValue;
                    if (this.txtCarrier.valueID != "-1")
                    {
                        objFinder.IdTransportista = int.Parse(this.txtCarrier.valueID);
                    }
                    if (IdDoda > 0)
                    {
                        // A saved record searches with NoRelacionados set and its own id. The
                        // new-record search below clears both. The hidden container and selection
                        // values are also emptied, and the pedimentos-USA panel is shown.
                        objFinder.NoRelacionados = true;
                        objFinder.IdDODA = IdDoda;

                        this.hdnContainer.Value = "";
                        this.hdnSelectedId.Value = "";
                        this.Panel3.Visible = true;
                        aLinkNIU.Visible = ddlTransportType.SelectedValue == "225" || ddlTransportType.SelectedValue == "311";
                    }
                    else
                    {
                        //Get all pedimentos related to patent and user logged in
                        objFinder.NoRelacionados = false;
                        objFinder.IdDODA = null;
                    }

                    LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;

                    // A non-empty CompaniesShare setting widens the search to the company ids that
                    // PatentXEntityBLL returns for that setting's value, joined with commas.
                    // Otherwise only the logged-in company is searched. A null id list leaves
                    // IdCompanies unset.
                    if (!string.IsNullOrEmpty(new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
                    {
                        PatentXEntityBLL objPatentXEntityBLL = new PatentXEntityBLL(objLoginInfo);
                        IList<string> lstCompaniesId = objPatentXEntityBLL.GetIdCompaniesByNombreEntidad(new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);

                        if (lstCompaniesId != null)
                        {
                            objFinder.IdCompanies = string.Join(",", lstCompaniesId);
                        }

                        lstPedimentos = objBLL.SelectPedimentoForDODA(objFinder);
                    }
                    else
                    {
                        objFinder.IdCompanies = objLoginInfo.IdCompany.ToString();

                        lstPedimentos = objBLL.SelectPedimentoForDODA(objFinder);
                    }

                    chlPedimentos.DataSource = lstPedimentos;
                    chlPedimentos.DataTextField = "NumeroPedimento";
                    chlPedimentos.DataValueField = "IdPrepedimento";
                    chlPedimentos.DataBind();
                    // The JSvalue attributes are added after DataBind, since binding replaces the
                    // items.
                    FillJSValue();

                    this.Panel2.Visible = true;
                    DisableHeader();
                    // The remembered pedimento selection is cleared because the list was just
                    // rebound.
                    this.hdnPedimentoSelection.Value = "";
                }
            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// A new customs value invalidates the remembered customs and patent, and reloads the
        /// patent and section lists for it.
        /// </summary>
        protected void ddlCustoms_SelectedIndexChanged(object sender, EventArgs e)
        {
            hdnAduana.Value = "";
            hdnPatente.Value = "";
            FillPatentSection();
        }

        /// <summary>
        /// Copies the selected carrier's CAAT into the label, using -- when it is empty;
        /// SaveDODAHeader and UpdateDODAHeader store -- as null. For a PITA it also fills the badge
        /// number from the same entity, which is loaded a second time for that.
        /// </summary>
        protected void txtCarrier_Select(object sender, EventArgs e)
        {
            EntidadBLL objEntidadBLL = new EntidadBLL(getLoginInfo());
            string strCaatValue = objEntidadBLL.Select(Int32.Parse(this.txtCarrier.valueID)).CAAT;
            this.lblCAATValue.Text = !string.IsNullOrEmpty(strCaatValue) ? strCaatValue : "--";

            //Getting the Unique Badge Number value from Carrier selected
            if (rdbDocumentType.SelectedValue == "PITA")
            {
                string strGafeteUnicValue = objEntidadBLL.Select(Int32.Parse(this.txtCarrier.valueID)).NumeroGafeteUnico;
                txtUniqueBadgeNumber.Text = !string.IsNullOrEmpty(strGafeteUnicValue) ? strGafeteUnicValue : "";
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchDODA.aspx");
        }

        /// <summary>
        /// Redirects without IdDODA, which gives an empty form.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_DODA.aspx");
        }
        #endregion

        /// <summary>
        /// Loads the record and sets every header control. It then rebinds the pedimento list with
        /// the same search as btnContinue_Click and checks the pedimentos already in the details.
        /// The saved remesa, partial shipment and manual container data go into hdnSelectedId and
        /// hdnContainer. It ends by locking the header and setting the button states from the
        /// status.
        /// </summary>
        private void FillDODA()
        {
            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            DODA objDODA = new DODA();
            StatusDODABLL objStatusDODABLL = new StatusDODABLL(getLoginInfo());
            StatusDODA objStatusDODA = new StatusDODA();
            IList<DODADetail> lstDetail = new List<DODADetail>();
            DODADetail objDODADetail = new DODADetail();
            DODADetailBLL objDODADetailBLL = new DODADetailBLL(getLoginInfo());
            Container objContainer = new Container();
            IList<Container> lstContainers = new List<Container>();
            ContainerBLL objContainerBLL = new ContainerBLL(getLoginInfo());

            objDODA = objDODABLL.Select(this.IdDoda);

            if (!string.IsNullOrEmpty(objDODA.TransactionNumber))
                txtTransactionNumber.Text = objDODA.TransactionNumber;


            // The integration number delete link also needs the delete-integration-number
            // permission.
            if (!string.IsNullOrEmpty(objDODA.IntegrationNumber))
            {
                this.lblIntegrationNumberValue.Text = objDODA.IntegrationNumber;
                if (this.bPermisoEliminarNumeroIntegracion)
                {
                    this.aLinkDeleteIntNum.Visible = true;
                }
            }

            if (objDODA.IdStatusML > 0)
            {
                objStatusDODA = objStatusDODABLL.SelectStatusDODAById(objDODA.IdStatusML);

                EnumMLStatusValue statusValue;

                // The status code is parsed back into EnumMLStatusValue by name; a code that is
                // not in the enum leaves the label as it is.
                if (Enum.TryParse(objStatusDODA.Code, out statusValue))
                {
                    SetTextAndColor_lblMLStatusValue(statusValue);
                }

                // The transaction number edit link is hidden once the status is SENTD.
                aLinkEdit.Visible = objStatusDODA.Code == EnumMLStatusValue.SENTD.ToString() ? false : true;
            }

            if (objDODA.IdStatusSAT.GetValueOrDefault() > 0)
            {
                objStatusDODA = objStatusDODABLL.SelectStatusDODAById(objDODA.IdStatusSAT.GetValueOrDefault());
                lblSATStatusValue.Text = objStatusDODA.Description;
            }

            // Order matters here. The customs value must be selected before FillPatentSection
            // builds the patent and section lists from it, and the patent and section values can
            // only be selected once those lists exist.
            ddlCustoms.SelectedValue = objDODA.IdCustoms.ToString();
            FillPatentSection();
            ddlPatentNumber.SelectedValue = objDODA.IdPatent.ToString();
            ddlCustomsSection.SelectedValue = objDODA.IdSection.ToString();
            // Any operation type other than 1 is shown as 2.
            rdbOperationType.SelectedValue = objDODA.OperationType == 1 ? "1" : "2";

            //Verifying if the value is a PITA or a DODA
            if (objDODA.IsDODA == true)
            {
                rdbDocumentType.SelectedValue = "DODA";

                lblUniqueBadgeNumber.Visible = false;
                txtUniqueBadgeNumber.Visible = false;
                txtUniqueBadgeNumber.Text = null;

                btnPrint.Visible = true;
            }
            else
            {
                rdbDocumentType.SelectedValue = "PITA";

                lblUniqueBadgeNumber.Visible = true;
                txtUniqueBadgeNumber.Visible = true;
                txtUniqueBadgeNumber.Text = objDODA.NumeroGafeteUnico;

                btnPrint.Visible = true;
            }

            // Setting SelectedValue to a value that is not in the list throws, so the saved RFC
            // must be among those FillRFC loaded for the current user.
            ddlRFC.SelectedValue = objDODA.IdRFCFirma.ToString();
            Transportista objTransportista = new Transportista();
            TransportistaBLL objTransportistaBLL = new TransportistaBLL(getLoginInfo());
            if (objDODA.IdCarrier != null)
            {

                // The carrier is shown as entity number / company name, with the id kept in
                // valueID for the pedimento search below.
                objTransportista = objTransportistaBLL.Select((int)objDODA.IdCarrier);

                this.txtCarrier.valueID = objDODA.IdCarrier.ToString();
                this.txtCarrier.Text = objTransportista.NumeroEntidad + " / " + objTransportista.RazonSocial;
            }

            // CAAT precedence is the carrier's own CAAT, then the one saved on the record, else
            // the -- marker.
            if (!string.IsNullOrEmpty(objTransportista.CAAT))
            {
                lblCAATValue.Text = objTransportista.CAAT;
            }
            else if(!string.IsNullOrEmpty(objDODA.CAAT))
            {
                lblCAATValue.Text = objDODA.CAAT;
            }
            else
            {
                lblCAATValue.Text = "--";
            }

            if (!string.IsNullOrEmpty(objDODA.TransporteID))
            {
                txtTransportId.Text = objDODA.TransporteID;
            }
            ddlTransportType.SelectedValue = objDODA.IdTransportType.ToString();

            if (!string.IsNullOrEmpty(objDODA.FastID))
                txtFastId.Text = objDODA.FastID;

            objDODADetailBLL = new DODADetailBLL(getLoginInfo());
            objDODADetail = new DODADetail();
            objDODADetail.Active = true;
            objDODADetail.IdDODA = IdDoda;
            // HabilitarCheckBox is called with a filter for the active details of this record.
            if (objDODADetailBLL.HabilitarCheckBox(objDODADetail))
            {
                chkFacturasSinTransportista.Checked = true;
                hdnFacturasSinTransportista.Value = "1";
            }

            PedimentoFinder objFinder;
            PedimentoBLL objBLL;
            IList<Pedimento> lstPedimentos;

            objFinder = new PedimentoFinder();
            objBLL = new PedimentoBLL(getLoginInfo());
            lstPedimentos = new List<Pedimento>();

            //Setting search filters
            if (this.ddlCustoms.SelectedValue != "-1")
            {
                objFinder.IdAduanaDespacho = int.Parse(this.ddlCustoms.SelectedValue);
            }
            if (this.ddlPatentNumber.SelectedValue != "-1")
            {
                objFinder.IdPatente = int.Parse(this.ddlPatentNumber.SelectedValue);
            }
            objFinder.OperationType = rdbOperationType.SelectedValue;
            if (this.txtCarrier.valueID != "-1")
            {
                objFinder.IdTransportista = int.Parse(this.txtCarrier.valueID);
            }

            // Unlike the new-record search in btnContinue_Click, this one always uses
            // NoRelacionados true with the record's id.
            objFinder.NoRelacionados = true;
            objFinder.IdDODA = IdDoda;

            //Get Pedimentos and set form parents
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;

            if (!string.IsNullOrEmpty(new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
            {
                PatentXEntityBLL objPatentXEntityBLL = new PatentXEntityBLL(objLoginInfo);
                IList<string> lstCompaniesId = objPatentXEntityBLL.GetIdCompaniesByNombreEntidad(new SettingsBLL(objLoginInfo).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);

                if (lstCompaniesId != null)
                {
                    objFinder.IdCompanies = string.Join(",", lstCompaniesId);
                }

                lstPedimentos = objBLL.SelectPedimentoForDODA(objFinder);
            }
            else
            {
                objFinder.IdCompanies = objLoginInfo.IdCompany.ToString();

                lstPedimentos = objBLL.SelectPedimentoForDODA(objFinder);
            }

            chlPedimentos.DataSource = lstPedimentos;
            chlPedimentos.DataTextField = "NumeroPedimento";
            chlPedimentos.DataValueField = "IdPrepedimento";
            chlPedimentos.DataBind();
            FillJSValue();


            // Reuses the filter object from the HabilitarCheckBox call, still active and for this
            // record, now with IdRemesa set to null.
            objDODADetail.IdDODA = IdDoda;
            objDODADetail.Active = true;
            objDODADetail.IdRemesa = null;
            lstDetail = objDODADetailBLL.Select(objDODADetail);

            String pedimentoIdsWithTypes = "";
            // Checks each list item whose value equals the IdPrepedimento of some active detail.
            foreach (ListItem lstIt in chlPedimentos.Items)
            {
                foreach (DODADetail item in lstDetail)
                {
                    objDODADetail = item;

                    if (lstIt.Value == objDODADetail.IdPrepedimento.ToString())
                    {
                        lstIt.Selected = true;
                    }
                }
            }

            // Builds the saved selection string. A detail with a positive IdRemesa gives id;R;
            // otherwise a positive IdPartialShipment gives id;E. Each entry ends in a comma, so
            // details for remesa 15 and partial shipment 8 give 15;R,8;E, .
            foreach (DODADetail item in lstDetail)
            {
                objDODADetail = item;
                if (objDODADetail.IdRemesa != null && objDODADetail.IdRemesa.GetValueOrDefault() > 0)
                {
                    pedimentoIdsWithTypes += objDODADetail.IdRemesa.ToString() + ";R,";
                }
                else if (objDODADetail.IdPartialShipment != null && objDODADetail.IdPartialShipment.GetValueOrDefault() > 0)
                {
                    pedimentoIdsWithTypes += objDODADetail.IdPartialShipment.ToString() + ";E,";
                }
            }

            this.Panel2.Visible = true;
            DisableHeader();

            //Get Remesas and set container form parents
            objContainer.Active = true;
            objContainer.IdDODA = this.IdDoda;
            objContainer.IdRemesa = null;


            // Reads the manually created containers of the record.
            lstContainers = objContainerBLL.SelectManuallyCreatedContainersDODA(this.IdDoda);

            hdnContainer.Value = string.Empty;

            foreach (Container item in lstContainers)
            {
                // A container with no remesa, partial shipment or invoice-per-pedimento link is
                // shown as an HTML block. One linked only to an invoice-per-pedimento row adds its
                // negated invoice id to the selection string instead.
                if (item.IdRemesa == null && item.IdPartialShipment == null && item.IdFacturaXPrepedimento == null)
                {

                    string seals = "";
                    if (item.seal != null)
                    {
                        // Seals are stored joined by '/', and each becomes its own row, with a
                        // trailing ' /' on all but the last. A/B gives the rows 'A /' and 'B'.
                        string[] seal = item.seal.Split('/');
                        for (int i = 0; i < seal.Count(); i++)
                        {
                            if (i == seal.Count() - 1)
                            {
                                seals += "<tr><td>" + seal[i] + "</td></tr>";
                            }
                            else
                            {
                                seals += "<tr><td>" + seal[i] + " /</td></tr>";
                            }
                        }
                    }
                    // Each block ends with hidden inputs: the container id, -1 for partial
                    // shipment and invoice-per-pedimento, and an empty origin. A semicolon
                    // separates it from the next block.
                    string strContainer = "<table style='display:inline'><tr><td>" + Resources.SupplyTrack.ContainerNumber + ": " + item.container + "</td></tr>" + "<tr><td>" + Resources.SupplyTrack.Seals + ":</td></tr>" + seals + "<tr><td>" + Resources.SupplyTrack.VideoPedimento + ": </td></tr>" + "<tr><td>" + Resources.SupplyTrack.CAAT + ": " + objDODA.CAAT + "</td></tr><tr><td><input type='hidden' name='IdContainer' value='" + item.IdContainer + "'></td></tr>" +
                        "<tr><td><input type='hidden' name='hdIdPartialShipment' value='-1'></td></tr><tr><td><input type='hidden' name='hdIdFacturaXPedimento' value='-1'></td></tr><tr><td><input type='hidden' name='hdOrigen' value=''></td></tr></table>;";
                    this.hdnContainer.Value += strContainer;
                }
                else if (item.IdPartialShipment == null && item.IdFacturaXPrepedimento != null)
                {
                    FacturaXPedimentoBLL objFacturaXPedimentoBLL = new FacturaXPedimentoBLL();
                    int factId = objFacturaXPedimentoBLL.SelectIdFacturaByIdFacturaXPedimento((int)item.IdFacturaXPrepedimento);
                    // The negative sign keeps these invoice ids apart from the id;R and id;E
                    // entries, so invoice 56 is written as -56, .
                    pedimentoIdsWithTypes += (factId * -1).ToString() + ",";
                    continue;
                }
                
            }

            //Populate the ids IdRemesa,IdPartialShipment of the Pedimentos(Invoices) NOT Detail Remesa that have been already saved BEFORE ('INSERT')
            this.hdnSelectedId.Value = pedimentoIdsWithTypes;

            //Update the button 
            this.btnDownloadLayout.Visible = true;

            //Enable Disable buttons according to Doda Status 
            EnableOrDisable_btnSend(IdDoda);
            EnableOrDisable_btnUpdateSATStatus(IdDoda);
            EnableOrDisable_btnDelete(IdDoda);

            this.btnSend.Visible = true;
            this.Panel3.Visible = true;
            this.alinkPedimentosUSA.Visible = true;
            PedimentoUSABLL objPedimentoUSABLL = new PedimentoUSABLL(getLoginInfo());
            IList<PedimentoUSA> lstPedimentosUSA = new List<PedimentoUSA>();
            lstPedimentosUSA = objPedimentoUSABLL.SelectPedimentosbyDODAId(IdDoda);

            // The link text shows how many US pedimentos are saved for the record, for example
            // (3).
            alinkPedimentosUSA.Text = Resources.SupplyTrack.ImpoExportFormUSA + " (" + lstPedimentosUSA.Count + ")";
            aLinkNIU.Visible = ddlTransportType.SelectedValue == "225" || ddlTransportType.SelectedValue == "311";
        }

        /// <summary>
        /// Rebinds the patent list for the selected customs, and the section list, which always
        /// holds one entry. Session Tipo A limits patents to the session's IdEntidad, C lists all
        /// patents for the customs, and any other value leaves only the (---) placeholder.
        /// </summary>
        private void FillPatentSection()
        {
            ddlPatentNumber.DataSource = null;
            ddlCustomsSection.DataSource = null;
            IList<PatentXEntity> lstPatents = new List<PatentXEntity>();

            PatentXEntityBLL objPatentBLL = new PatentXEntityBLL(getLoginInfo());

            if (Session["Tipo"].ToString() == "A")
            {
                int employID = Int32.Parse(Session["IdEntidad"].ToString());
                lstPatents = objPatentBLL.SelectPatenteXAduana(Int32.Parse(this.ddlCustoms.SelectedValue), employID);
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                lstPatents = objPatentBLL.SelectPatenteXAduana(Int32.Parse(this.ddlCustoms.SelectedValue), null);
            }
            foreach (PatentXEntity item in lstPatents)
            {
                // The display text becomes number / name / company name.
                item.Name = item.Number + " / " + item.Name + " / " + item.CompanyName;
            }

            lstPatents.Insert(0, new PatentXEntity { Name = "(---)", IdPatent = -1 });
            ddlPatentNumber.DataSource = lstPatents;
            ddlPatentNumber.DataTextField = "Name";
            ddlPatentNumber.DataValueField = "IdPatent";
            ddlPatentNumber.DataBind();

            IList<Catalogo> lstCustomsSection = new List<Catalogo>();
            if (this.ddlCustoms.SelectedValue != "-1")
            {
                // The section entry reuses the customs id and the first three characters of the
                // customs text, which FillCustoms begins with StringVar1. A customs item 470 /
                // Name gives section 470 with the same id. This is why SaveDODAHeader stores
                // IdSection equal to IdCustoms.
                lstCustomsSection.Add(new Catalogo { IdCatalogo = Int32.Parse(this.ddlCustoms.SelectedValue), Name = this.ddlCustoms.SelectedItem.Text.Substring(0, 3) });
            }
            else
            {
                lstCustomsSection.Add(new Catalogo { IdCatalogo = -1, Name = "(---)" });
            }

            ddlCustomsSection.DataSource = lstCustomsSection;
            ddlCustomsSection.DataTextField = "Name";
            ddlCustomsSection.DataValueField = "IdCatalogo";
            ddlCustomsSection.DataBind();
        }

        /// <summary>
        /// Copies each pedimento item's value into a JSvalue attribute for client script. It has to
        /// run after every bind and on every postback.
        /// </summary>
        private void FillJSValue()
        {
            foreach (ListItem item in chlPedimentos.Items)
            {
                item.Attributes.Add("JSvalue", item.Value);
            }
        }

        /// <summary>
        /// Locks every header input, hides Continue, and shows the edit-header button, Panel4 and
        /// Save; EnableHeader reverses this.
        /// </summary>
        private void DisableHeader()
        {
            txtTransactionNumber.Enabled = false;
            rdbOperationType.Enabled = false;
            txtFastId.Enabled = false;
            ddlCustoms.Enabled = false;
            txtCarrier.Enabled(false);
            ddlPatentNumber.Enabled = false;
            ddlTransportType.Enabled = false;
            ddlCustomsSection.Enabled = false;
            txtTransportId.Enabled = false;
            ddlRFC.Enabled = false;
            btnContinue.Visible = false;

            btnEditHeader.Visible = true;
            Panel4.Visible = true;
            btnSave.Visible = true;
            aLinkEdit.Enabled = false;
            rdbDocumentType.Enabled = false;
            txtUniqueBadgeNumber.Enabled = false;
            btnCartaPorte.Enabled = false;
        }

        /// <summary>
        /// For a saved record, the fields that identify it stay locked: operation and document
        /// type, customs, carrier, patent, section and badge number. Fast id, transport type,
        /// transport id, RFC and carta porte stay editable. For a new record everything is
        /// unlocked.
        /// </summary>
        private void EnableHeader()
        {
            bool rbFlag = true;

            if (IdDoda > 0)
            {
                rbFlag = false;
            }

            rdbOperationType.Enabled = rbFlag;
            rdbDocumentType.Enabled = rbFlag;
            txtFastId.Enabled = true;
            ddlCustoms.Enabled = rbFlag;
            txtCarrier.Enabled(rbFlag);
            ddlPatentNumber.Enabled = rbFlag;
            ddlTransportType.Enabled = true;
            ddlCustomsSection.Enabled = rbFlag;
            txtTransportId.Enabled = true;
            ddlRFC.Enabled = true;
            btnContinue.Visible = true;

            btnEditHeader.Visible = false;
            Panel4.Visible = false;
            aLinkEdit.Enabled = true;
            txtUniqueBadgeNumber.Enabled = rbFlag;
            btnCartaPorte.Enabled = true;
        }

        /// <summary>
        /// Lists the active RFC entries of the current company. Session Tipo A limits them to the
        /// session's IdEntidad, C takes all of them, and any other value leaves only the (---)
        /// placeholder with id -1.
        /// </summary>
        private void FillRFC()
        {
            IList<FIEL> lstFIEL = new List<FIEL>();
            FIELFinder objFinder = new FIELFinder();
            FielBLL objFielBLL = new FielBLL(getLoginInfo());

            objFinder.Active = true;
            objFinder.IdCompany = getLoginInfo().IdCompany;
            if (Session["Tipo"].ToString() == "A")
            {
                objFinder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());

                lstFIEL = objFielBLL.SeleccionarFielPorIdentidad(objFinder);
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                lstFIEL = objFielBLL.Select(objFinder);
            }
            lstFIEL.Insert(0, new FIEL { RFC = "(---)", IdFIEL = -1 });
            ddlRFC.DataSource = lstFIEL;
            ddlRFC.DataTextField = "RFC";
            ddlRFC.DataValueField = "IdFIEL";
            ddlRFC.DataBind();
        }

        /// <summary>
        /// Binds catalog domain 3. The en-US culture shows Name and other cultures show Nombre,
        /// which is why the placeholder sets both.
        /// </summary>
        private void FillTransportType()
        {
            CatalogoFinder objFinder = new CatalogoFinder();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(getLoginInfo());

            objFinder.IdDominio = 3;
            IList<Catalogo> lstCatalogo = new List<Catalogo>();
            lstCatalogo = objCatalogoBLL.Select(objFinder);

            lstCatalogo.Insert(0, new Catalogo { IdCatalogo = -1, Name = "(---)", Nombre="(---)" });
            ddlTransportType.DataSource = lstCatalogo;
            if (getLoginInfo().Culture.Equals("en-US"))
            {
                ddlTransportType.DataTextField = "Name";
            }
            else
            {
                ddlTransportType.DataTextField = "Nombre";
            }
            
            ddlTransportType.DataValueField = "IdCatalogo";
            ddlTransportType.DataBind();
        }

        /// <summary>
        /// Binds catalog domain 44 with the text StringVar1 / Name for en-US and StringVar1 /
        /// Nombre otherwise. FillPatentSection cuts the StringVar1 prefix back out as the section
        /// name.
        /// </summary>
        private void FillCustoms()
        {
            CatalogoFinder objFinder = new CatalogoFinder();
            CatalogoBLL objCatalogoBLL = new CatalogoBLL(getLoginInfo());

            //First filter
            objFinder.IdDominio = 44;
            IList<Catalogo> lstCatalogo = new List<Catalogo>();
            lstCatalogo = objCatalogoBLL.Select(objFinder);

            foreach (Catalogo item in lstCatalogo)
            {
                if (getLoginInfo().Culture.Equals("en-US"))
                {
                    item.Name = item.StringVar1 + " / " + item.Name;
                }
                else
                {
                    item.Name = item.StringVar1 + " / " + item.Nombre;
                }
            }

            lstCatalogo.Insert(0, new Catalogo { IdCatalogo = -1, Name = "(---)" });
            ddlCustoms.DataSource = lstCatalogo;
            ddlCustoms.DataTextField = "Name";
            ddlCustoms.DataValueField = "IdCatalogo";
            ddlCustoms.DataBind();
        }

        /// <summary>
        /// Builds a new record from the header controls, inserts it, and then inserts one carta
        /// porte row per folio in hdnRegistroCartaPorte. Returns the new id, or -1 after writing
        /// the error to lblError. The ML status starts as NEWNS, or as NSSAT with
        /// ManualTransactionNumber set when a transaction number was typed.
        /// </summary>
        private int SaveDODAHeader()
        {
            try
            {
                DODABLL objDODABLL = new DODABLL(getLoginInfo());
                DODA objDODA = new DODA();
                StatusDODABLL objStatusDODABLL = new StatusDODABLL(getLoginInfo());
                int intIdDODA;

                objDODA.IdCompany = getLoginInfo().IdCompany;
                // Customs and section get the same id, which matches the single section entry
                // FillPatentSection offers.
                objDODA.IdCustoms = objDODA.IdSection = Int32.Parse(this.ddlCustoms.SelectedValue);
                objDODA.IdPatent = Int32.Parse(this.ddlPatentNumber.SelectedValue);
                // -- is the label's empty marker and is saved as null.
                if (this.lblCAATValue.Text != "--")
                {
                    objDODA.CAAT = this.lblCAATValue.Text;
                }
                else
                {
                    objDODA.CAAT = null;
                }

                // The carrier id is parsed from valueID and set only when positive; a non-numeric
                // valueID throws into the catch below.
                if (int.Parse(this.txtCarrier.valueID) > 0)
                {
                    objDODA.IdCarrier = int.Parse(this.txtCarrier.valueID);
                }
                if (!string.IsNullOrEmpty(this.txtFastId.Text))
                {
                    objDODA.FastID = this.txtFastId.Text;
                }
                else
                {
                    objDODA.FastID = null;
                }
                objDODA.TransporteID = this.txtTransportId.Text == "" ? null : this.txtTransportId.Text;
                objDODA.OperationType = Int32.Parse(this.rdbOperationType.SelectedValue);

                //Verifying if the document is a DODA or a PITA
                if (rdbDocumentType.SelectedValue == "DODA")
                {
                    // DespachoAduanero is "2" for a DODA and "1" for a PITA.
                    objDODA.IsDODA = true;

                    objDODA.DespachoAduanero = "2";
                }
                else
                {
                    objDODA.IsDODA = false;

                    objDODA.DespachoAduanero = "1";
                }
                objDODA.NumeroGafeteUnico = this.txtUniqueBadgeNumber.Text == "" ? null : this.txtUniqueBadgeNumber.Text;

                objDODA.Sent = false;
                objDODA.CreatedDateML = this.GetLocalDate();
                objDODA.ModifiedDateML = null;
                objDODA.IdStatusML = objStatusDODABLL.SelectStatusByCode(EnumMLStatusValue.NEWNS.ToString()).IdStatusDODA; //New
                objDODA.IdStatusSAT = null;
                objDODA.ReceptionDateSAT = null;
                objDODA.IntegrationNumber = null;

                if (!string.IsNullOrEmpty(txtTransactionNumber.Text))
                {
                    objDODA.TransactionNumber = txtTransactionNumber.Text;

                    //Si num trans no esta vacido status cambia a pendiente por demanda
                    objDODA.ManualTransactionNumber = true;
                    objDODA.IdStatusML = objStatusDODABLL.SelectStatusByCode(EnumMLStatusValue.NSSAT.ToString()).IdStatusDODA; //Pendiente (over demand)
                }
                else
                {
                    objDODA.TransactionNumber = null;
                    objDODA.ManualTransactionNumber = false;
                }

                objDODA.IdTransportType = int.Parse(this.ddlTransportType.SelectedValue);
                objDODA.Modified = false;
                objDODA.IdLastErrorMessageSAT = null;
                objDODA.IdOriginalDODA = null;
                objDODA.ModifiedDateSAT = null;
                objDODA.DeletedDateSAT = null;
                objDODA.IdRFCFirma = Int32.Parse(this.ddlRFC.SelectedValue);
                objDODA.CreatedBy = getLoginInfo().Login;
                objDODA.Active = true;


                intIdDODA = objDODABLL.Insert(objDODA);

                // Inserts into CartaPorteByDODA table
                if (hdnRegistroCartaPorte.Value != "")
                {

                    CartaPorteByDODABLL objCartaPorteBLL = new CartaPorteByDODABLL(getLoginInfo());

                    string strRegistroValue = hdnRegistroCartaPorte.Value;
                    // A hidden value of F1/F2 gives two rows, F1 and F2, both tied to the new id
                    // and both active.
                    string[] tmp = strRegistroValue.Split('/');
                    string strFolio = "";

                    CartaPorteByDODA objCartaPorte;

                    foreach (string item in tmp)
                    {
                        strFolio = item;

                        objCartaPorte = new CartaPorteByDODA();

                        objCartaPorte.Folio = strFolio;
                        objCartaPorte.IdDoda = intIdDODA;
                        objCartaPorte.CreationDate = System.DateTime.Now;
                        objCartaPorte.ModifiedDate = System.DateTime.Now;
                        objCartaPorte.Active = true;

                        objCartaPorteBLL.InsertCartaPorteByDODA(objCartaPorte);
                    }
                }

                return intIdDODA;
            }
            catch (Exception ex)
            {
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);

                // Errors are told apart by their text. An inner exception that mentions duplicate
                // means a repeated transaction number, and the message "Insert Error" gets its own
                // text. Anything else shows the exception message. Every case is logged first and
                // returns -1.
                if (ex.InnerException != null && ex.InnerException.ToString().Contains("duplicate"))
                {
                    lblError.Text = Resources.Errors.DuplicatedTransactionNumber + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                    lblError.ForeColor = Color.Red;
                    return -1;

                }
                else if (ex.Message == "Insert Error")
                {
                    lblError.Text = Resources.Errors.InsertError + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                    lblError.ForeColor = Color.Red;
                    return -1;
                }
                else
                {
                    lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                    lblError.ForeColor = Color.Red;
                    return -1;
                }

            }
        }

        /// <summary>
        /// Writes the header controls over record IdDoda with Modified set and the SAT reception
        /// data and integration number cleared. A typed transaction number is saved as manual with
        /// status NSSAT only while its box is enabled; otherwise it is saved as it is, with
        /// ManualTransactionNumber false. Exceptions are shown in lblError and not rethrown, so
        /// callers carry on after a failed update.
        /// </summary>
        private void UpdateDODAHeader()
        {
            try
            {
                DODABLL objDODABLL = new DODABLL(getLoginInfo());
                DODA objDODA = new DODA();
                StatusDODABLL objStatusDODABLL = new StatusDODABLL(getLoginInfo());

                objDODA.IdDoda = IdDoda;
                objDODA.IdCompany = getLoginInfo().IdCompany;
                objDODA.IdCustoms = objDODA.IdSection = Int32.Parse(this.ddlCustoms.SelectedValue);
                objDODA.IdPatent = Int32.Parse(this.ddlPatentNumber.SelectedValue);
                if (this.lblCAATValue.Text != "--")
                {
                    objDODA.CAAT = this.lblCAATValue.Text;
                }
                else
                {
                    objDODA.CAAT = null;
                }

                if (int.Parse(this.txtCarrier.valueID) > 0)
                {
                    objDODA.IdCarrier = int.Parse(this.txtCarrier.valueID);
                }
                if (!string.IsNullOrEmpty(this.txtFastId.Text))
                {
                    objDODA.FastID = this.txtFastId.Text;
                }
                else
                {
                    objDODA.FastID = null;
                }
                objDODA.TransporteID = this.txtTransportId.Text == "" ? null : this.txtTransportId.Text;
                objDODA.OperationType = Int32.Parse(this.rdbOperationType.SelectedValue);

                objDODA.IdStatusSAT = null;
                objDODA.ReceptionDateSAT = null;
                objDODA.IntegrationNumber = null;


                objDODA.ManualTransactionNumber = false;
                if (!string.IsNullOrEmpty(txtTransactionNumber.Text))
                {
                    if (txtTransactionNumber.Enabled)
                    {
                        objDODA.IdStatusML = objStatusDODABLL.SelectStatusByCode(EnumMLStatusValue.NSSAT.ToString()).IdStatusDODA; 
                        objDODA.ManualTransactionNumber = true;
                    }
                    objDODA.TransactionNumber = txtTransactionNumber.Text;
                }
                else
                {
                    objDODA.TransactionNumber = null;
                }

                objDODA.IdTransportType = int.Parse(this.ddlTransportType.SelectedValue);
                objDODA.Modified = true;
                objDODA.IdLastErrorMessageSAT = null;
                objDODA.IdOriginalDODA = null;
                objDODA.ModifiedDateSAT = null;
                objDODA.DeletedDateSAT = null;
                objDODA.IdRFCFirma = Int32.Parse(this.ddlRFC.SelectedValue);
                objDODA.Active = true;

                objDODABLL.Update(objDODA);
            }
            catch (Exception ex)
            {
                // Here the duplicate check reads the exception's own message, and that case is not
                // written to ErrorLog.
                if (ex.Message.Contains("duplicate"))
                {
                    lblError.Text = Resources.Errors.DuplicatedTransactionNumber;
                    lblError.ForeColor = Color.Red;
                }
                else
                {
                    int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                    lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                    lblError.ForeColor = Color.Red;
                }

            }
        }

        #region WebMethods

        /// <summary>
        /// Inserts one container for the record in param and one seal row per '/'-separated seal,
        /// trimmed, and returns the new container id as text. param is a JSON string array: IdDODA,
        /// container number, seals, origin. The container gets no remesa, so FillDODA and
        /// DeleteOrAddDetailWS treat it as manually created. Seals "S1 / S2" give the rows S1 and
        /// S2.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string SaveContainerWS(string param)
        {
            //[0] = IdDODA, [1] = container Number, [2] = seals, [3] Origen.
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);

            ContainerBLL objContainerBLL = new ContainerBLL(getLoginInfo());
            Container objContainer = new Container();
            SealXContainer objSealXContainer = new SealXContainer();

            objContainer.IdDODA = int.Parse(arrValue[0]);
            objContainer.IdRemesa = null;
            objContainer.container = arrValue[1];
            objContainer.Active = true;
            int idContainer = objContainerBLL.Insert(objContainer);

            if (!string.IsNullOrEmpty(arrValue[2]))
            {
                string[] arrSeal = arrValue[2].Split('/');

                for (int j = 0; j < arrSeal.Count(); j++)
                {
                    objSealXContainer.IdContainer = idContainer;
                    objSealXContainer.Seal = arrSeal[j].Trim();
                    objSealXContainer.Active = true;
                    objContainerBLL.InsertSealXContainer(objSealXContainer);
                }
            }


            return idContainer.ToString();

        }

        /// <summary>
        /// param holds IdDODA followed by remesa ids, and each positive id gets its containers
        /// copied from the remesa data. ListContainers entries whose Origen is not R add containers
        /// from a partial shipment when only IdPartialShipment is set, or from an
        /// invoice-per-pedimento row when only IdFacturaXPrepedimento is set. A value of -1 counts
        /// as unset.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void SaveContainerRemesaWS(string param, List<ContainerHelper> ListContainers)
        {
            //[0] = IdDODA, [1 -> N] = IdRemesa
            string[] arrValues = JsonConvert.DeserializeObject<string[]>(param);

            int idDODA = int.Parse(arrValues[0]);

            for (int i = 1; i < arrValues.Count(); i++)
            {
                int valueID = int.Parse(arrValues[i]);
                if (valueID > 0)
                {
                    InsertContainersAndSealsXRemesa(valueID, idDODA);
                }
            }

            //Saving from TXT
            foreach (var itemC in ListContainers)
            {
                //Only these types (Partial Shipment & Facturas) where inserted from layout TXT
                if (itemC.Origen != "R")
                {
                    //If IdPartialShipment greater that cero doesnt matter if IdFacturaXPrepedimento is greater that cero only save with this
                    if (itemC.IdPartialShipment > 0 && itemC.IdFacturaXPrepedimento == -1)
                    {
                        // An entry with both ids positive, or both -1, adds nothing.
                        InsertContainersAndSealsXPartialShipments(itemC.IdPartialShipment, idDODA);
                    }
                    //If IdPartialShipment is cero and IdFacturaXPrepedimento is greater save factura container only
                    else if (itemC.IdPartialShipment == -1 && itemC.IdFacturaXPrepedimento > 0)
                    {
                        InsertContainersAndSealsXFacturaXPedimento(itemC.IdFacturaXPrepedimento, idDODA);
                    }
                }
            }
        }

        /// <summary>
        /// Creates or reuses one detail per selected remesa or partial shipment and returns, in
        /// input order, the pedimento id of each detail it got back. param is IdDODA followed by
        /// id;type entries. Type R means a remesa; any other type means a partial shipment, whose
        /// pedimento is the first one found for it. For ["7","15;R"], remesa 15 is added to record
        /// 7 under the remesa's IdPrepedimento.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<int> SaveDODADetailRemesaWS(string param)
        {
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);

            LoginInfo objLoginInfo = getLoginInfo();
            RemesaBLL objRemesaBLL = new RemesaBLL(objLoginInfo);

            int idDODAVal = int.Parse(arrValue[0]);
            List<int> lstPedStart = new List<int>();

            for (int i = 1; i < arrValue.Count(); i++)
            {
                string lstValue = arrValue[i];

                int ID;
                string type;




                // An entry without ';' gives the same text for both parts, so "15" parses as id 15
                // with type 15 and takes the partial shipment branch.
                ID = int.Parse(lstValue.Split(';').First());
                type = lstValue.Split(';').Last();

                if (type == "R")
                {
                    int intRemesaIdRemesa = ID;
                    Remesa objRemesaV2 = objRemesaBLL.Select(intRemesaIdRemesa);

                    int intIdDODADetailRemesa = InsertOrUpdateDodaDetail(intRemesaIdRemesa, null, idDODAVal, objRemesaV2.IdPrepedimento);

                    // InsertOrUpdateDodaDetail also returns the id of a detail that already
                    // exists, so those pedimentos are listed too.
                    if (intIdDODADetailRemesa > 0)
                    {
                        lstPedStart.Add(objRemesaV2.IdPrepedimento);
                    }
                }
                else
                {
                    PartialShipmentBLL objParcialidadBLL = new PartialShipmentBLL(objLoginInfo);
                    IList<Pedimento> lstPedimentos = new List<Pedimento>();

                    var idParcialidad = ID;

                    lstPedimentos = objParcialidadBLL.SearchPedimentosForPartialShipment(ID);

                    int idDODADetailParcialidad = InsertOrUpdateDodaDetail(null, idParcialidad, idDODAVal, lstPedimentos[0].IdPrepedimento);

                    if (idDODADetailParcialidad > 0)
                    {
                        lstPedStart.Add(lstPedimentos[0].IdPrepedimento);
                    }
                }


            }

            return lstPedStart;
        }

        /// <summary>
        /// param is IdDODA followed by plain pedimento ids. Each id gets a detail with no remesa or
        /// partial shipment, or its existing detail goes through the update rules of
        /// InsertOrUpdateDodaDetail.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void SaveDODADetailWS(string param)
        {
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);

            int idDODAVal = int.Parse(arrValue[0]);
            for (int i = 1; i < arrValue.Count(); i++)
            {
                int idPedimento = int.Parse(arrValue[i]);

                //Does not contemplate doda detail remesa.
                InsertOrUpdateDodaDetail(null, null, idDODAVal, idPedimento);

            }

        }

        /// <summary>
        /// Finds the CAAT for one selection passed as a JSON string id;type. For a remesa (R), the
        /// CAAT of its partial shipment is used first. Next comes the CAAT of each invoice carrier
        /// in the remesa details, with the last non-empty one winning. Last comes the Comments of
        /// the final invoice row for the remesa's pedimento. For any other type, the Comments of
        /// the final shipment row of that partial shipment is used. Returns an empty string when
        /// nothing is found.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string SelectCAAT(string param)
        {
            string value = JsonConvert.DeserializeObject<string>(param);
            string[] arr = value.Split(';');
            int id = int.Parse(arr[0]);
            string tipo = value.Split(';').Last();

            string caat = "";

            if (tipo == "R")
            {
                EntidadBLL objEntidady = new EntidadBLL(getLoginInfo());
                FacturaBLL objFacturas = new FacturaBLL(getLoginInfo());
                RemesaDetailBLL objRemesaDetail = new RemesaDetailBLL(getLoginInfo());
                IList<RemesaDetail> lstDetalles = objRemesaDetail.Select(new RemesaDetail { IdRemesa = id });
                RemesaBLL objRemesaBLL = new RemesaBLL(getLoginInfo());
                Remesa objRemesa = objRemesaBLL.Select(id);

                //Valiando que el campo transportID no este vacio
                IList<Remesa> lstTransportID = new List<Remesa>();
                RemesaBLL objTransportID = new RemesaBLL(getLoginInfo());
                lstTransportID = objTransportID.SelectCAATByShipmentByIdPrepedimento(objRemesa.IdPrepedimento);

                //Se valida campo CAAT de la ultima parcialidad
                PartialShipmentBLL objShipment = new PartialShipmentBLL(getLoginInfo());
                string PCAAT = objShipment.SelectCAATByIdRemesa(id);
                if (!string.IsNullOrWhiteSpace(PCAAT))
                {
                    caat = PCAAT;
                }
                else
                {

                    foreach (RemesaDetail item in lstDetalles)
                    {
                        Factura objFactura = objFacturas.Select(item.IdInvoice);

                        if (objFactura.IdTransportista > 0)
                        {
                            Entidad objEntidad = objEntidady.Select(objFactura.IdTransportista);

                            if (!string.IsNullOrEmpty(objEntidad.CAAT))
                            {
                                caat = objEntidad.CAAT;
                            }
                        }
                    }

                    // Tried only when no invoice carrier gave a CAAT.
                    if (caat == "")
                    {
                        lstTransportID = objTransportID.SelectCAATByFacturaByIdPrepedimento(objRemesa.IdPrepedimento);

                        if (lstTransportID != null && lstTransportID.Count > 0)
                        {
                            foreach (var itemdesc in lstTransportID)
                            {
                                var objRem = itemdesc;
                                // Each row overwrites caat, so the last row's Comments is returned
                                // even when it is empty.
                                caat = objRem.Comments;
                            }
                        }
                    }
                }
            }
            else
            {
                //Do not take into account transportid nor transport
                IList<Remesa> lstTransportID = new List<Remesa>();
                RemesaBLL objTransportID = new RemesaBLL(getLoginInfo());
                lstTransportID = objTransportID.SelectCAATByShipmentByIdPartialShipment(id);

                if (lstTransportID != null && lstTransportID.Count > 0)
                {
                    foreach (var itemdesc in lstTransportID)
                    {
                        var objRem = itemdesc;
                        caat = objRem.Comments;
                    }
                }

            }

            return caat;

        }

        /// <summary>
        /// Lists the remesas or partial shipments that can be selected for the given pedimentos.
        /// param is IdDODA followed by pedimento ids. A part II pedimento contributes its partial
        /// shipments, and any other pedimento its remesas. Each row gets IdSelectInvoice from
        /// IdRemesa, or from IdPartialShipment when there is no remesa, and its CAAT from
        /// SelectCAAT. Returns null rather than an empty list.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<DODADetail> SelectInvoices(string param)
        {
            var str = param;
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(str);
            DODADetailBLL objBLL = new DODADetailBLL(getLoginInfo());
            IList<DODADetail> lstRemesasForDoda = new List<DODADetail>();
            IList<DODADetail> lstListAux = new List<DODADetail>();
            DODADetail objDODADetail = new DODADetail();
            PedimentoBLL objPedBLL = new PedimentoBLL(getLoginInfo());

            int idDodaVal = int.Parse(arrValue[0]);
            for (int i = 1; i < arrValue.Count(); i++)
            {
                var item = arrValue[i];
                int valueConverted = int.Parse(item);

                bool isSALSuce = objPedBLL.IsPedimentoParteII(valueConverted);

                if (isSALSuce)
                {
                    // One filter object serves every pedimento; all three fields are overwritten
                    // on each pass.
                    objDODADetail.IdPrepedimento = valueConverted;
                    objDODADetail.Active = true;
                    objDODADetail.IdDODA = idDodaVal;
                    lstListAux = objBLL.SelectPartialShipmentForDODA(objDODADetail);
                }
                else
                {
                    objDODADetail.IdPrepedimento = valueConverted;
                    objDODADetail.Active = true;
                    objDODADetail.IdDODA = idDodaVal;
                    lstListAux = objBLL.SelectRemesaForDODA(objDODADetail);
                }

                if (lstListAux.Count > 0)
                {
                    foreach (var itemRemesa in lstListAux)
                    {
                        DODADetail objRemesa = itemRemesa;
                        if (objRemesa.IdRemesa.HasValue)
                        {
                            objRemesa.IdSelectInvoice = objRemesa.IdRemesa.Value;
                        }
                        else
                        {
                            objRemesa.IdSelectInvoice = objRemesa.IdPartialShipment.Value;
                        }
                        // SelectCAAT expects a JSON-serialized string, so the id;type text is
                        // serialized first, for example "15;R".
                        objRemesa.CAAT = SelectCAAT(JsonConvert.SerializeObject(objRemesa.IdSelectInvoice + ";" + objRemesa.Type));
                        lstRemesasForDoda.Add(objRemesa);
                    }
                }

            }
            if (lstRemesasForDoda.Count > 0)
            {
                return lstRemesasForDoda.ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the container rows for each selected id;type entry, each with IdSelectInvoice
        /// and CAAT filled, or null when there are none. For a remesa, three sources are tried in
        /// order: its own containers, those of its partial shipments, and those of its
        /// invoice-per-pedimento rows. The next source is used when the current one is null, empty
        /// or has no vehicle number. A remesa whose last source still has no vehicle number adds
        /// nothing. Other types read the partial shipment's containers directly.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<Remesa> SelectContainers(string param)
        {
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);

            List<Remesa> listRemesas = new List<Remesa>();

            RemesaBLL objBLL = new RemesaBLL(getLoginInfo());
            PartialShipmentBLL objBLLParcialidad = new PartialShipmentBLL(getLoginInfo());

            IList<Remesa> lstRemesaXDodaDetail;

            bool removeflag = false;

            for (int i = 0; i < arrValue.Count(); i++)
            {
                string lstValue = arrValue[i];

                string ID;
                string type;

                ID = lstValue.Split(';').First();
                type = lstValue.Split(';').Last();

                if (type == "R")
                {
                    lstRemesaXDodaDetail = objBLL.SelectLstContenedoresRemesaById(int.Parse(ID));

                    if (lstRemesaXDodaDetail != null)
                    {
                        removeflag = lstRemesaXDodaDetail.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
                    }

                    // removeflag is true when every row lacks a vehicle number, so such a list
                    // counts as empty here.
                    if (lstRemesaXDodaDetail == null || lstRemesaXDodaDetail.Count == 0 || removeflag)
                    {
                        lstRemesaXDodaDetail = objBLL.SelectContainerPartialShipmentByRemesa(int.Parse(ID));
                    }

                    if (lstRemesaXDodaDetail != null)
                    {
                        removeflag = lstRemesaXDodaDetail.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
                    }

                    if (lstRemesaXDodaDetail == null || lstRemesaXDodaDetail.Count == 0 || removeflag)
                    {
                        lstRemesaXDodaDetail = objBLL.SelectContainerFacturaXPrepedimentoByRemesa(int.Parse(ID));
                    }


                    if (lstRemesaXDodaDetail != null)
                    {
                        removeflag = lstRemesaXDodaDetail.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
                    }

                    if (lstRemesaXDodaDetail != null && lstRemesaXDodaDetail.Count > 0 && removeflag == false)
                    {

                        foreach (var itemhidden in lstRemesaXDodaDetail)
                        {
                            Remesa objRemesa = itemhidden;

                            objRemesa.IdSelectInvoice = objRemesa.IdRemesa;

                            // The CAAT lookup passes OrgCont as the type, so each row's origin
                            // picks the SelectCAAT branch.
                            objRemesa.CAAT = SelectCAAT(JsonConvert.SerializeObject(objRemesa.IdSelectInvoice + ";" + objRemesa.OrgCont));

                            listRemesas.Add(objRemesa);
                        }
                    }
                }
                else
                {
                    lstRemesaXDodaDetail = objBLLParcialidad.SelectContainerPartialShipmentByPartialShipment(int.Parse(ID));

                    foreach (var item in lstRemesaXDodaDetail)
                    {
                        Remesa objRemesa = item;
                        objRemesa.IdSelectInvoice = objRemesa.IdPartialShipment;
                        objRemesa.CAAT = SelectCAAT(JsonConvert.SerializeObject(objRemesa.IdSelectInvoice + ";" + objRemesa.OrgCont));

                        listRemesas.Add(objRemesa);
                    }
                }

            }

            if (listRemesas.Count > 0)
            {
                return listRemesas;
            }
            else
            {
                return null;
            }
  
        }

        /// <summary>
        /// Joins the IdRemesa of every container of the record with commas. A container without a
        /// remesa leaves an empty slot, so the ids 4, none and 9 give 4,,9.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string GetListContainersFromContainerWS2(int IdDoda)
        {

            ContainerBLL objContainerBLL = new ContainerBLL(getLoginInfo());
            IList<Container> lstContainers = objContainerBLL.SelectContainerByIdDODA(IdDoda);
            StringBuilder sbListRemesa = new StringBuilder();

            for (int i = 0; i < lstContainers.Count; i++)
            {
                sbListRemesa.Append(lstContainers[i].IdRemesa);
                if (i + 1 < lstContainers.Count)
                {
                    sbListRemesa.Append(",");
                }
            }
            return sbListRemesa.ToString();
        }

        /// <summary>
        /// Returns the pedimentos in param, after the leading IdDODA, that are neither consolidated
        /// nor part II, or null when there are none.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<Pedimento> SelectPedimentosNOConsolidados(string param)
        {
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);

            PedimentoBLL objBLL = new PedimentoBLL(getLoginInfo());
            IList<Pedimento> lstPE = new List<Pedimento>();
            Pedimento objP = new Pedimento();
            int idDodaVal = int.Parse(arrValue[0]);
            bool flag = false;

            for (int i = 1; i < arrValue.Count(); i++)
            {
                var item = arrValue[i];
                int valueConverted = int.Parse(item);
                //Verify if pedimento is first or second part
                objP = objBLL.Select(valueConverted);
                flag = objBLL.IsPedimentoParteII(valueConverted);
                
                //Plus, verify if pedimento is FIRST part. (Second part pedimentos have the consolidated flag.)
                if (!objP.Consolidated && !flag)
                {
                    lstPE.Add(objP);
                }
            }

            if (lstPE.Count > 0)
            {
                return lstPE.ToList();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// For one pedimento, returns its shipment rows, or its invoice rows when no shipment row
        /// has a vehicle number. SentCustomBroker marks the rows already used by a container of the
        /// record. param is a JSON string "IdDODA,IdPedimento", for example "12,345". An IdDODA of
        /// 0 or less skips the container lookup, so every row is marked false.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<Remesa> SelectContainersYCAATPNC(string param)
        {
            //[0] = IdDoda, [1] = IdPedimento
            string strIDPedimento = JsonConvert.DeserializeObject<string>(param);

            int idDODA = int.Parse(strIDPedimento.Split(',')[0]);
            int idPedimento = int.Parse(strIDPedimento.Split(',')[1]);


            List<Remesa> listRemesas = new List<Remesa>();
            IList<Remesa> lstRemesaXDodaDetail = new List<Remesa>();
            RemesaBLL objBLL = new RemesaBLL(getLoginInfo());
            ContainerBLL objConBLL = new ContainerBLL(getLoginInfo());
            IList<Container> lstCont = new List<Container>();
            bool removeflag = false;

            lstRemesaXDodaDetail = objBLL.SelectCAATByShipmentByIdPrepedimento(idPedimento);

            if (lstRemesaXDodaDetail != null)
            {
                removeflag = lstRemesaXDodaDetail.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
            }

            if (lstRemesaXDodaDetail == null || lstRemesaXDodaDetail.Count == 0 || removeflag)
            {
                lstRemesaXDodaDetail = objBLL.SelectCAATByFacturaByIdPrepedimento(idPedimento);
            }

            if (idDODA > 0)
            {
                lstCont = objConBLL.SelectContainerByIdDODA(idDODA);
            }

            bool found = false;

            foreach (var item in lstRemesaXDodaDetail)
            {
                Remesa objRemesa = item;

                found = false;

                foreach (var item2 in lstCont)
                {
                    // A row counts as used when its IdRemesa equals a container's
                    // IdPartialShipment or IdFacturaXPrepedimento.
                    if (objRemesa.IdRemesa == item2.IdPartialShipment || objRemesa.IdRemesa == item2.IdFacturaXPrepedimento)
                    {
                        found = true;
                    }
                }

                if (found)
                {
                    objRemesa.SentCustomBroker = true;
                }
                else
                {
                    objRemesa.SentCustomBroker = false;
                }
            }


            foreach (var item in lstRemesaXDodaDetail)
            {
                Remesa objRemesa = item;

                listRemesas.Add(objRemesa);
            }

            if (listRemesas.Count > 0)
            {
                return listRemesas;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// param is a JSON number holding the pedimento id. Returns the CAAT from
        /// EntidadBLL.SelectCAATNOConsolidado, or null when it is empty.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string SelectCAATPNC(string param)
        {
            int idPedimento = JsonConvert.DeserializeObject<int>(param);

            string caat = "";

            EntidadBLL objEntidady = new EntidadBLL(getLoginInfo());

            caat = objEntidady.SelectCAATNOConsolidado(idPedimento);

            if (!string.IsNullOrEmpty(caat))
            {
                return caat;
            }
            else
                return null;
        }


        /// <summary>
        /// Brings the saved remesa and partial shipment details of a record in line with the
        /// client's selection, then applies the container check boxes. param is IdDODA followed by
        /// id;type entries, and GetListsForDeleteOrAddDetailRemesaWS sorts the active details into
        /// those to delete, add and modify. Details already sent to SAT are never removed. They are
        /// deactivated with operation B, or their operation moves from A to C, and they are marked
        /// as not yet sent.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string DeleteOrAddDetailRemesaWS(string param, List<ContainerHelper> ListContainers)
        {
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);
            LoginInfo objLoginInfo = getLoginInfo();
            DODADetailBLL objDODADetailBLL = new DODADetailBLL(objLoginInfo);
            IList<DODADetail> lstDetail = new List<DODADetail>();
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(objLoginInfo);

            int idDodaVal = int.Parse(arrValue[0]);

            lstDetail = objDODADetailBLL.Select(new DODADetail
            {
                IdDODA = idDodaVal,
                Active = true
            });

            IList<DODADetail> lstToDelete = new List<DODADetail>();
            IList<IdAndType> lstToAdd = new List<IdAndType>();
            IList<DODADetail> lstToModify = new List<DODADetail>();

            IList<int> lstIdPedimentoFinal = new List<int>();

            // Collects the pedimento ids of details whose pedimento is consolidated or part II;
            // the returned text is built from details whose pedimento is not in this list.
            foreach (var itDetail in lstDetail)
            {
                DODADetail objDODADET = itDetail;

                if (objPedimentoBLL.Select(objDODADET.IdPrepedimento).Consolidated == true || objPedimentoBLL.IsPedimentoParteII(objDODADET.IdPrepedimento))
                    lstIdPedimentoFinal.Add(objDODADET.IdPrepedimento);
            }





            GetListsForDeleteOrAddDetailRemesaWS(arrValue, lstDetail, out lstToDelete, out lstToAdd, out lstToModify);

            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);

            //Delete containers and detalles for the detail "x" is change or not exist in the database.
            foreach (var item in lstToDelete)
            {
                // A removed detail's containers are matched by its remesa and partial shipment,
                // with a missing id passed as 0. Only containers of this record are deleted, seals
                // first.
                DODADetail objDODADet = item;

                Container objContainer = new Container();
                objContainer.IdRemesa = objDODADet.IdRemesa.GetValueOrDefault();
                objContainer.IdPartialShipment = objDODADet.IdPartialShipment.GetValueOrDefault();
                objContainer.IdDODA = idDodaVal;
                objContainer.Active = true;
                IList<Container> lstCont = objContainerBLL.Select(objContainer);
                foreach (var item2 in lstCont)
                {
                    if (item2.IdDODA == idDodaVal)
                    {
                        objContainerBLL.DeleteSealByIdContainer(item2.IdContainer);
                        objContainerBLL.DeleteContainer(item2.IdContainer);
                    }
                }
                //Qualify delete
                if (!objDODADet.SentToSAT)
                {
                    // A detail that was never sent is deleted outright. A sent one stays as an
                    // inactive row with operation B and SentLastOperationToSAT false.
                    objDODADetailBLL.DeleteDetailById(objDODADet.IdDODADetail);
                }
                else
                {
                    objDODADet.OperacionARealizar = 'B';
                    objDODADet.Active = false;
                    objDODADet.SentLastOperationToSAT = false;
                    objDODADetailBLL.Update(objDODADet);
                }

            }

            //Insert New Containers and Details
            //El otro proceso elimina y agrega.

            foreach (var itemId in lstToAdd)
            {
                // A new entry creates its detail first and then its containers, from the remesa or
                // from the partial shipment.
                if (itemId.Type == "R")
                {
                    RemesaBLL objRemesaV2BLL = new RemesaBLL(getLoginInfo());

                    int intRemesaIdRemesa = itemId.ID;

                    Remesa objRemesaV2 = objRemesaV2BLL.Select(intRemesaIdRemesa);

                    InsertOrUpdateDodaDetail(intRemesaIdRemesa, null, idDodaVal, objRemesaV2.IdPrepedimento);

                    InsertContainersAndSealsXRemesa(itemId.ID, idDodaVal);
                }
                else
                {
                    PartialShipmentBLL objParcialidadBLLV2 = new PartialShipmentBLL(objLoginInfo);
                    IList<Pedimento> lstPedimentos = new List<Pedimento>();

                    var idParcialidad = itemId.ID;

                    lstPedimentos = objParcialidadBLLV2.SearchPedimentosForPartialShipment(itemId.ID);

                    InsertOrUpdateDodaDetail(null, idParcialidad, idDodaVal, lstPedimentos[0].IdPrepedimento);

                    InsertContainersAndSealsXPartialShipments(itemId.ID, idDodaVal);
                }
            }

            //Modify doda without containers.

            foreach (DODADetail item in lstToModify)
            {
                DODADetail objDODADet = item;

                // Only sent details change: operation A becomes C, and the flag is reset so the
                // last operation counts as not sent.
                if (objDODADet.SentToSAT)
                {
                    if (objDODADet.OperacionARealizar == 'A')
                    {
                        objDODADet.OperacionARealizar = 'C';
                    }

                    objDODADet.SentLastOperationToSAT = false;
                    objDODADetailBLL.Update(objDODADet);
                }

            }

            //Return PedimentosUSA that need to be deleted

            string idPedimentosToDelete = "";

            foreach (var itemget1 in lstDetail)
            {
                DODADetail objDODADETget1 = itemget1;
                bool found = true;

                foreach (var itemget2 in lstIdPedimentoFinal)
                {

                    if (itemget2 == objDODADETget1.IdPrepedimento)
                    {
                        found = false;

                    }

                }
                if (found)
                {
                    int h = objDODADETget1.IdPrepedimento;
                    idPedimentosToDelete = h + "/" ;
                }
            }
            
            //Insert Containers Xml or Txt
            foreach (ContainerHelper item1 in ListContainers)
            {
                //Deleting the selected ones uncheck uncheked Containers Xml or TXT
                if (!item1.Checked)
                {
                    //Only delete from container when IdRemesa is greater that cero(insert from arch. xml)
                    if (item1.IdRemesa > 0)
                    {
                        // Unchecked entries are removed according to where they came from. A
                        // positive IdRemesa removes all of that remesa's containers in the record.
                        // An entry with only IdContainer set, and the other three ids at -1,
                        // removes that one container. A negative IdRemesa removes the containers
                        // of its partial shipment or invoice-per-pedimento row.
                        IList<Container> lstCont = objContainerBLL.Select(new Container()
                        {
                            IdDODA = idDodaVal,
                            Active = true,
                            IdRemesa = item1.IdRemesa,
                        });

                        foreach (var item in lstCont)
                        {
                            objContainerBLL.DeleteSealByIdContainer(item.IdContainer);
                            objContainerBLL.DeleteContainer(item.IdContainer);
                        }
                    }
                    //If container does not have idremesa, idpartialshipment and idfactura but YES container id that means the container was created manually
                    else if (item1.IdContainer > 0 && item1.IdRemesa == -1 && item1.IdPartialShipment == -1 && item1.IdFacturaXPrepedimento == -1)
                    {
                        //Delete Seals
                        objContainerBLL.DeleteSealByIdContainer(item1.IdContainer);
                        //Delete width Id
                        objContainerBLL.DeleteContainer(item1.IdContainer);
                    }
                    //If Id is minor 0 (They could be Partial Shimpment or Facturas)
                    else if (item1.IdRemesa < 0)
                    {
                        //Create container introduced manually and look IF exits on container table
                        Container objContainerManual = new Container();
                        // This branch is reached for a negative IdRemesa. ContainerHelper.IdRemesa
                        // defaults to 0, unlike the -1 defaults of the other two ids, so an entry
                        // sent without IdRemesa matches none of the three unchecked branches.
                        IList<Container> lstContManual = new List<Container>();

                        objContainerManual.IdDODA = idDodaVal;
                        objContainerManual.Active = true;

                        if (item1.IdPartialShipment > 0 && item1.IdFacturaXPrepedimento == -1)
                        {
                            objContainerManual.IdPartialShipment = item1.IdPartialShipment;
                            objContainerManual.IdFacturaXPrepedimento = -1;
                            lstContManual = objContainerBLL.SelectContainerXPartialShipment(objContainerManual);

                            foreach (var item in lstContManual)
                            {
                                objContainerBLL.DeleteSealByIdContainer(item.IdContainer);
                                objContainerBLL.DeleteContainer(item.IdContainer);
                            }
                        }
                        else if (item1.IdPartialShipment == -1 && item1.IdFacturaXPrepedimento > 0)
                        {
                            objContainerManual.IdFacturaXPrepedimento = item1.IdFacturaXPrepedimento;
                            objContainerManual.IdPartialShipment = -1;
                            lstContManual = objContainerBLL.SelectContainerXFactura(objContainerManual);
                            foreach (var item in lstContManual)
                            {
                                objContainerBLL.DeleteSealByIdContainer(item.IdContainer);
                                objContainerBLL.DeleteContainer(item.IdContainer);
                            }
                        }
                    }
                }
                else if (item1.Checked)
                {
                    // Checked entries add their containers again. The insert helpers reuse a
                    // single matching container and skip seals already present, so checking an
                    // entry twice adds no copies.
                    if (item1.IdRemesa > 0)
                    {
                        InsertContainersAndSealsXRemesa(item1.IdRemesa, idDodaVal);
                    }
                    else
                    {
                        //If IdPartialShipment greater that cero
                        if (item1.IdPartialShipment > 0 && item1.IdFacturaXPrepedimento == -1)
                        {
                            InsertContainersAndSealsXPartialShipments(item1.IdPartialShipment, idDodaVal);
                        }
                        //If IdPartialShipment is cero but IdFacturaXPrepedimento is greater that cero
                        else if (item1.IdPartialShipment == -1 && item1.IdFacturaXPrepedimento > 0)
                        {
                            InsertContainersAndSealsXFacturaXPedimento(item1.IdFacturaXPrepedimento, idDodaVal);
                        }
                    }

                }
            }
            return idPedimentosToDelete;
        }

        /// <summary>
        /// Removes manually typed containers that the client no longer lists. param is IdDODA
        /// followed by container ids. With only IdDODA, every container of the record with no
        /// remesa, partial shipment or invoice link is deleted. Otherwise any container without a
        /// remesa whose id is not listed is deleted. Seals are always deleted before their
        /// container.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void DeleteOrAddDetailWS(string param)
        {
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);
            ContainerBLL objBLL = new ContainerBLL(getLoginInfo());
            IList<Container> lstContainers = new List<Container>();

            lstContainers = objBLL.SelectContainerByIdDODA(Int32.Parse(arrValue[0]));

            if (arrValue.Count() == 1)
            {
                foreach (var item in lstContainers)
                {
                    Container objContainer = item;

                    if (objContainer.IdRemesa == null && objContainer.IdPartialShipment == null && objContainer.IdFacturaXPrepedimento == null)
                    {
                        objBLL.DeleteSealByIdContainer(objContainer.IdContainer);
                        objBLL.DeleteContainer(objContainer.IdContainer);
                    }

                }
            }
            else
            {

                foreach (var itemget1 in lstContainers)
                {
                    Container objContainers = itemget1;
                    bool found = false;
                    for (int i = 1; i < arrValue.Count(); i++)
                    {
                        if (arrValue[i] == objContainers.IdContainer.ToString() || objContainers.IdRemesa != null)
                        {
                            found = true;
                        }
                    }

                    if (!found)
                    {
                        objBLL.DeleteSealByIdContainer(objContainers.IdContainer);
                        objBLL.DeleteContainer(objContainers.IdContainer);
                    }

                }
            }

        }

        /// <summary>
        /// Syncs the details of pedimentos that have no remesa or partial shipment with the ids in
        /// param, which start with IdDODA. Listed pedimentos that are neither consolidated nor part
        /// II get a detail. An active detail with no remesa or partial shipment whose pedimento is
        /// not listed is deleted, or kept inactive with operation B when it was already sent.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void DeleteOrAddDetailNotRemesaWS(string param)
        {
            string[] arrValue = JsonConvert.DeserializeObject<string[]>(param);
            LoginInfo objLoginInfo = getLoginInfo();
            DODADetailBLL objDODADetailBLL = new DODADetailBLL(objLoginInfo);
            IList<DODADetail> lstDetail = new List<DODADetail>();
            DODABLL objDODABLL = new DODABLL(objLoginInfo);
            PedimentoBLL objPedBLL = new PedimentoBLL(objLoginInfo);

            int idDodaVal = int.Parse(arrValue[0]);

            lstDetail = objDODADetailBLL.Select(new DODADetail
            {
                IdDODA = idDodaVal,
                Active = true
            });

            for (int i = 1; i < arrValue.Count(); i++)
            {
                var valID = int.Parse(arrValue[i]);

                // The pedimento comes from DODABLL.GetPedimentoCache, and a null result skips that
                // id.
                Pedimento objPed = objDODABLL.GetPedimentoCache(valID);
                bool flag = objPedBLL.IsPedimentoParteII(valID);

                if (objPed != null && !objPed.Consolidated && !flag)
                {
                    InsertOrUpdateDodaDetail(null, null, idDodaVal, valID);
                }
            }

            bool found;

            foreach (var item in lstDetail)
            {
                DODADetail objDODADet = item;

                found = true;
                // With only IdDODA in param this loop never runs, so found stays true for every
                // active detail, including those with a remesa or partial shipment.
                for (int i = 1; i < arrValue.Count(); i++)
                {
                    if (objDODADet.IdRemesa.GetValueOrDefault() > 0 || objDODADet.IdPartialShipment.GetValueOrDefault() > 0 || objDODADet.IdPrepedimento == int.Parse(arrValue[i]))
                    {
                        found = false;
                    }

                }

                if (found)
                {
                    //Qualify delete
                    if (!objDODADet.SentToSAT)
                    {
                        objDODADetailBLL.DeleteDetailById(objDODADet.IdDODADetail);
                    }
                    else
                    {
                        objDODADet.OperacionARealizar = 'B';
                        objDODADet.Active = false;
                        objDODADet.SentLastOperationToSAT = false;
                        objDODADetailBLL.Update(objDODADet);
                    }

                }
            }

        }

        /// <summary>
        /// Copies the containers and seals of one remesa into the record. The rows come from the
        /// remesa itself, else from its partial shipments, else from its invoice-per-pedimento
        /// rows. The next source is tried when the current one is null, empty or has no vehicle
        /// number. Nothing is inserted when the chosen rows have no vehicle number at all. A single
        /// matching container is reused, and a seal already on it is not inserted again.
        /// </summary>
        private static void InsertContainersAndSealsXRemesa(int IdRemesa, int IdDODA)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            RemesaBLL objRemesaV2BLL = new RemesaBLL(objLoginInfo);
            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);

            Boolean flag = false;


            IList<Remesa> lstRemesaXDoda2 = objRemesaV2BLL.SelectLstContenedoresRemesaById(IdRemesa);

            if (lstRemesaXDoda2 != null)
            {
                flag = lstRemesaXDoda2.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
            }

            if (lstRemesaXDoda2 == null || lstRemesaXDoda2.Count == 0 || flag)
            {
                lstRemesaXDoda2 = objRemesaV2BLL.SelectContainerPartialShipmentByRemesa(IdRemesa);

                if (lstRemesaXDoda2 != null)
                {
                    flag = lstRemesaXDoda2.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
                }


                if (lstRemesaXDoda2 == null || lstRemesaXDoda2.Count == 0 || flag)
                {
                    lstRemesaXDoda2 = objRemesaV2BLL.SelectContainerFacturaXPrepedimentoByRemesa(IdRemesa);
                }
            }


            if (lstRemesaXDoda2 != null)
            {
                if (lstRemesaXDoda2 != null)
                {
                    flag = lstRemesaXDoda2.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
                }

                if (flag == false)
                {

                    foreach (var item2 in lstRemesaXDoda2)
                    {
                        Remesa objRemesa2 = item2;

                        //Add new container
                        Int32 IdContainer = -1;
                        Container objContainer = new Container();
                        objContainer.IdDODA = IdDODA;
                        objContainer.IdRemesa = IdRemesa;
                        objContainer.container = objRemesa2.VehicleNumber;

                        objContainer.Active = true;

                        // A container type of 0 or -1 is stored as null.
                        if (objRemesa2.IdContainerType == 0 || objRemesa2.IdContainerType == -1)
                        {
                            objContainer.IdContainerType = null;
                        }
                        else
                        {
                            objContainer.IdContainerType = objRemesa2.IdContainerType;
                        }

                        // GetContainer returns a match only when exactly one exists; with none or
                        // with several, a new container is inserted.
                        Container objContainerV2 = GetContainer(objContainer);

                        if (objContainerV2 == null)
                        {
                            IdContainer = objContainerBLL.Insert(objContainer);
                        }
                        else
                        {
                            IdContainer = objContainerV2.IdContainer;
                        }

                        if (!string.IsNullOrEmpty(objRemesa2.Seals))
                        {
                            // Seals are split on '/' and trimmed, so "A / B" gives A and B, each
                            // checked against the container's existing seals.
                            string[] arrSeals = objRemesa2.Seals.Split('/');

                            for (int j = 0; j < arrSeals.Count(); j++)
                            {
                                string currentSeal = arrSeals[j].Trim();
                                SealXContainer objSealXContainer1 = GetSealXContainer(IdContainer, currentSeal);
                                //si ya existe no se dara de alta de nuevo;
                                if (objSealXContainer1 == null)
                                {
                                    SealXContainer objSealXContainer = new SealXContainer();
                                    objSealXContainer.IdContainer = IdContainer;
                                    objSealXContainer.Seal = currentSeal;
                                    objSealXContainer.Active = true;
                                    objContainerBLL.InsertSealXContainer(objSealXContainer);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same copy as InsertContainersAndSealsXRemesa for one partial shipment, with a
        /// single source and each container tied to IdPartialShipment. An empty or null list
        /// inserts nothing.
        /// </summary>
        private static void InsertContainersAndSealsXPartialShipments(int IdPS, int IdDODA)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            RemesaBLL objRemesaV2BLL = new RemesaBLL(objLoginInfo);
            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);
            Boolean flag = false;

            IList<Remesa> lstRemesaXDoda2 = objRemesaV2BLL.SelectCAATByShipmentByIdPartialShipment(IdPS);

            if (lstRemesaXDoda2 != null && lstRemesaXDoda2.Count > 0)
            {
                if (lstRemesaXDoda2 != null)
                {
                    flag = lstRemesaXDoda2.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
                }

                if (flag == false)
                {

                    foreach (var item2 in lstRemesaXDoda2)
                    {
                        Remesa objRemesa2 = item2;

                        //Add new container
                        Int32 IdContainer = -1;
                        Container objContainer = new Container();

                        objContainer.IdDODA = IdDODA;
                        objContainer.IdPartialShipment = IdPS;
                        objContainer.container = objRemesa2.VehicleNumber;

                        objContainer.Active = true;

                        if (objRemesa2.IdContainerType == 0 || objRemesa2.IdContainerType == -1)
                        {
                            objContainer.IdContainerType = null;
                        }
                        else
                        {
                            objContainer.IdContainerType = objRemesa2.IdContainerType;
                        }

                        Container objContainerV2 = GetContainer(objContainer);

                        if (objContainerV2 == null)
                        {
                            IdContainer = objContainerBLL.Insert(objContainer);
                        }
                        else
                        {
                            IdContainer = objContainerV2.IdContainer;
                        }


                        if (!string.IsNullOrEmpty(objRemesa2.Seals))
                        {
                            string[] arrSeals = objRemesa2.Seals.Split('/');

                            for (int j = 0; j < arrSeals.Count(); j++)
                            {
                                string currentSeal = arrSeals[j].Trim();
                                SealXContainer objSealXContainer1 = GetSealXContainer(IdContainer, currentSeal);
                                //si ya existe no se dara de alta de nuevo;
                                if (objSealXContainer1 == null)
                                {
                                    SealXContainer objSealXContainer = new SealXContainer();
                                    objSealXContainer.IdContainer = IdContainer;
                                    objSealXContainer.Seal = currentSeal;
                                    objSealXContainer.Active = true;
                                    objContainerBLL.InsertSealXContainer(objSealXContainer);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the id of this record's detail for the pedimento and the remesa or partial
        /// shipment, creating it when GetDODADetail finds none. A new detail is active with
        /// operation A and copies the remesa, shipment and pedimento numbers. An existing detail
        /// changes only when it was sent to SAT: B becomes A and the detail is reactivated, A
        /// becomes C, and SentLastOperationToSAT is reset. A detail that was never sent is returned
        /// unchanged.
        /// </summary>
        private static int InsertOrUpdateDodaDetail(int? IdRemesa, int? IdPartialShipment, int IdDoda, int IdPrepedimento)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            DODADetailBLL objDODADetailBLL = new DODADetailBLL(objLoginInfo);
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(objLoginInfo);
            DODADetail objDODADetail = GetDODADetail(IdRemesa, IdPartialShipment, IdDoda, IdPrepedimento);

            if (objDODADetail == null)
            {
                DODADetail objDODADetailV2 = new DODADetail();

                objDODADetailV2.IdPrepedimento = IdPrepedimento;
                objDODADetailV2.Active = true;
                objDODADetailV2.IdDODA = IdDoda;
                objDODADetailV2.OperacionARealizar = 'A';

                if (IdRemesa != null)
                {
                    objDODADetailV2.IdRemesa = IdRemesa;
                    var remesaBLL = new RemesaBLL(objLoginInfo);
                    var remesa = remesaBLL.Select((int)IdRemesa);
                    if (remesa != null)
                    {
                        // Appending an empty string turns the number into text.
                        objDODADetailV2.RemesaNumber = remesa.Number + "";
                    }
                }
                if (IdPartialShipment != null)
                {
                    objDODADetailV2.IdPartialShipment = IdPartialShipment;
                    var partialShipmentBLL = new PartialShipmentBLL(objLoginInfo);
                    var shipment = partialShipmentBLL.Select((int)IdPartialShipment);
                    if (shipment != null)
                    {
                        objDODADetailV2.ShipmentNumber = shipment.ShipmentNumber + "";
                    }
                }

                Pedimento objPedimento = objPedimentoBLL.Select(IdPrepedimento);
                if (objPedimento != null) {
                    objDODADetailV2.PedimentNumber = objPedimento.NumeroPedimento;
                }
                return objDODADetailBLL.Insert(objDODADetailV2);

            }
            else
            {
                if (objDODADetail.SentToSAT)
                {
                    objDODADetail.SentLastOperationToSAT = false;
                    if (objDODADetail.OperacionARealizar == 'B')
                    {
                        objDODADetail.OperacionARealizar = 'A';
                        objDODADetail.Active = true;
                    }
                    else if (objDODADetail.OperacionARealizar == 'A')
                    {
                        objDODADetail.OperacionARealizar = 'C';
                    }

                    objDODADetailBLL.Update(objDODADetail);

                }

                return objDODADetail.IdDODADetail;
            }

        }

        /// <summary>
        /// Called at the URL built in RequestDodaStatusHelper. Each call asks DODABLL for the
        /// status and appends the response error text to ListErrorsMessages. Once the request
        /// succeeds, it returns FinishRequestDodaStatus true with the stored integration number;
        /// otherwise IntegrationNumber stays empty.
        /// </summary>
        [WebMethod]
        public static ResponseAutomateRequestDodaStatusClass AutomateRequestDodaStatusWS(int p_IdDoda)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            DODABLL objDODABLL;
            string strResponseError;
            bool integrationNumberSucessful;

            objDODABLL = new DODABLL(objLoginInfo);
            strResponseError = string.Empty;
            integrationNumberSucessful = objDODABLL.ConsultStatusDODAGetErrorMessages(p_IdDoda, out strResponseError);
            ListErrorsMessages.Add(strResponseError);

            ResponseAutomateRequestDodaStatusClass objResponse = new ResponseAutomateRequestDodaStatusClass();
            objResponse.IntegrationNumber = string.Empty;
            if (integrationNumberSucessful)
            {
                objResponse.FinishRequestDodaStatus = true;
                DODA objDODA = objDODABLL.Select(p_IdDoda);
                if (objDODA != null)
                {
                    objResponse.IntegrationNumber = objDODA.IntegrationNumber;
                }
            }

            return objResponse;
        }

        /// <summary>
        /// Toggles the containers of one remesa in a record. param is a JSON string
        /// "IdDODA,IdRemesa,count". When containers of that remesa exist, they are deleted with
        /// their seals. Otherwise the remesa's containers are inserted, but only when the record
        /// already has at least one container, fewer than count, and the remesa id is positive. For
        /// "12,40,3" with no containers of remesa 40 and two containers in total, remesa 40's
        /// containers are added.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void DeleteContainerWS(string param)
        {
            ContainerBLL objContainerBLL;
            string value;
            int IdDoda;
            int intCount;
            IList<Container> lstContainers;
            List<Container> listLstContainer;
            // An anonymous object holds the remesa id so the Where lambda can capture it; it is
            // replaced once param is parsed.
            var flag = new { Id = 0 };

            objContainerBLL = new ContainerBLL(getLoginInfo());
            value = JsonConvert.DeserializeObject<string>(param);
            IdDoda = int.Parse(value.Split(',')[0]);
            flag = new { Id = int.Parse(value.Split(',')[1]) };
            intCount = int.Parse(value.Split(',')[2]);

            lstContainers = objContainerBLL
                                .SelectContainerByIdDODA(IdDoda)
                                .Where(t => t.IdRemesa == flag.Id)
                                .ToList();

            if (lstContainers.Count > 0)
            {
                foreach (var item in lstContainers)
                {
                    if (item.IdDODA != null)
                    {
                        objContainerBLL.DeleteSealByIdContainer(item.IdContainer);
                        objContainerBLL.DeleteContainer(item.IdContainer);
                    }
                }
            }
            else
            {
                listLstContainer = objContainerBLL.SelectContainerByIdDODA(IdDoda).ToList();

                if (listLstContainer.Count > 0 && listLstContainer.Count < intCount && flag.Id > 0)
                {
                    InsertContainersAndSealsXRemesa(flag.Id, IdDoda);
                }
            }

        }

        /// <summary>
        /// Converts the current UTC time to the Windows time zone Central Standard Time (Mexico).
        /// FindSystemTimeZoneById throws when that zone is not installed on the server.
        /// </summary>
        private System.DateTime GetLocalDate()
        {
            DateTime utcDate = DateTime.UtcNow;
            DateTime localDate = DateTime.Now.ToLocalTime();
            TimeZoneInfo mexZone = TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time (Mexico)");
            DateTime mexDate = default(DateTime);

            mexDate = TimeZoneInfo.ConvertTimeFromUtc(utcDate, mexZone);

            return mexDate;
        }

        /// <summary>
        /// Looks first for exactly one active detail that matches the record, the pedimento and the
        /// given remesa or partial shipment, and then for exactly one inactive one. Zero or several
        /// matches in both lookups return null, and InsertOrUpdateDodaDetail then inserts a new
        /// row.
        /// </summary>
        private static DODADetail GetDODADetail(int? IdRemesa, int? IdPartialShipment, int IdDoda, int IdPrepedimento)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            DODADetailBLL objDODADetailBLL = new DODADetailBLL(objLoginInfo);
            DODADetail objDODADetailFilter = new DODADetail();

            //Add active or not, if it finds only one return this one, or the try to bring the object with opposite Active state.

            objDODADetailFilter.IdDODA = IdDoda;
            objDODADetailFilter.IdPrepedimento = IdPrepedimento;
            objDODADetailFilter.Active = true;
            if (IdRemesa != null)
            {
                objDODADetailFilter.IdRemesa = (int)IdRemesa;
            }
            if (IdPartialShipment != null)
            {
                objDODADetailFilter.IdPartialShipment = (int)IdPartialShipment;
            }

            IList<DODADetail> lstDetail = objDODADetailBLL.Select(objDODADetailFilter);


            if (lstDetail.Count == 1)
            {
                return lstDetail[0];
            }
            else
            {
                objDODADetailFilter.Active = false;
                lstDetail = objDODADetailBLL.Select(objDODADetailFilter);

                if (lstDetail.Count == 1)
                {
                    return lstDetail[0];
                }
                else
                {
                    return null;
                }

            }
        }

        /// <summary>
        /// Returns the only active container that matches the record, remesa, partial shipment,
        /// invoice-per-pedimento row and number, or null when none or several match.
        /// </summary>
        private static Container GetContainer(Container objContainer)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);
            Container objContainerFilter = new Container();

            objContainerFilter.IdDODA = objContainer.IdDODA;
            objContainerFilter.IdRemesa = objContainer.IdRemesa;
            objContainerFilter.IdPartialShipment = objContainer.IdPartialShipment;
            objContainerFilter.IdFacturaXPrepedimento = objContainer.IdFacturaXPrepedimento;
            objContainerFilter.container = objContainer.container;
            objContainerFilter.Active = true;

            IList<Container> lstContainer = objContainerBLL.SelectContainerByNumCont(objContainerFilter);

            if (lstContainer.Count == 1)
            {
                return lstContainer[0];
            }
            else
            return null;
        }

        /// <summary>
        /// Returns the only active seal row with this container and seal text, or null; the insert
        /// helpers add a seal only when this returns null.
        /// </summary>
        private static SealXContainer GetSealXContainer(int IdContainer, string Seal)
        {

            LoginInfo objLoginInfo = getLoginInfo();
            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);
            SealXContainer objSealXContainerFilter = new SealXContainer();

            objSealXContainerFilter.IdContainer = IdContainer;
            objSealXContainerFilter.Seal = Seal;
            objSealXContainerFilter.Active = true;

            IList<SealXContainer> lstSealXContainer = objContainerBLL.SelectSealXContainer(objSealXContainerFilter);

            if (lstSealXContainer.Count == 1)
            {
                return lstSealXContainer[0];
            }
            else
            return null;
        }


        /// <summary>
        /// Compares the client's selection with the saved details. ListOfIds[0] is the IdDODA and
        /// is skipped, and the rest are id;type entries. A detail goes to lstToDelete when no entry
        /// matches it. lstToAdd gets the entries that match no detail, and lstToModify the details
        /// that an entry matches. With ["7","10;R"] and details for remesas 10 and 11, remesa 11 is
        /// deleted, 10 is modified and nothing is added.
        /// </summary>
        private static void GetListsForDeleteOrAddDetailRemesaWS(IList<string> ListOfIds, IList<DODADetail> lstDetail, out IList<DODADetail> lstToDelete, out IList<IdAndType> lstToAdd, out IList<DODADetail> lstToModify)
        {
            lstToDelete = new List<DODADetail>();
            lstToAdd = new List<IdAndType>();
            lstToModify = new List<DODADetail>();

            //Get list to delete (old details)
            if (ListOfIds.Count() == 1)
            {
                // With no entries, every detail tied to a remesa or partial shipment is deleted,
                // and details for plain pedimentos are left alone.
                foreach (var item in lstDetail)
                {
                    DODADetail objDODADet = item;

                    if (objDODADet.IdRemesa != null || objDODADet.IdPartialShipment != null)
                    {
                        lstToDelete.Add(objDODADet);
                    }

                }

            }
            else
            {
                foreach (var item in lstDetail)
                {
                    DODADetail objDODADet = item;


                    bool found = false;
                    for (int i = 1; i < ListOfIds.Count(); i++)
                    {
                        string lstValue = ListOfIds[i];

                        string ID;
                        string type;

                        ID = lstValue.Split(';').First();
                        type = lstValue.Split(';').Last();

                        if (type == "R")
                        {
                            // For R entries, a detail without IdRemesa counts as matched, and for
                            // other entries a detail without IdPartialShipment does. Such details
                            // are deleted only in the no-entry branch above.
                            if (ID == objDODADet.IdRemesa.ToString() || objDODADet.IdRemesa == null)
                            {
                                found = true;
                            }
                        }
                        else
                        {
                            if (ID == objDODADet.IdPartialShipment.ToString() || objDODADet.IdPartialShipment == null)
                            {
                                found = true;
                            }
                        }
                    }

                    if (!found)
                    {
                        lstToDelete.Add(objDODADet);
                    }

                }

            }

            //Get list to Add (ID's that do not exist in old details)
            for (int i = 1; i < ListOfIds.Count(); i++)
            {
                bool found = true;

                string lstValue = ListOfIds[i];

                string ID;
                string type;

                ID = lstValue.Split(';').First();
                type = lstValue.Split(';').Last();

                foreach (var item in lstDetail)
                {
                    DODADetail objDODADet = item;
                    if (type == "R")
                    {
                        if (ID == objDODADet.IdRemesa.ToString())
                        {
                            found = false;
                        }
                    }
                    else
                    {
                        if (ID == objDODADet.IdPartialShipment.ToString())
                        {
                            found = false;
                        }
                    }
                }

                if (found)
                {
                    // Int32.Parse throws on an entry whose id part is not a number.
                    lstToAdd.Add(new IdAndType(Int32.Parse(ID), type));
                }
            }

            //Get list to modify (no need to modify containers)
            for (int i = 1; i < ListOfIds.Count(); i++)
            {


                foreach (var item in lstDetail)
                {
                    DODADetail objDODADet = item;
                    string lstValue = ListOfIds[i];

                    string ID;
                    string type;

                    ID = lstValue.Split(';').First();
                    type = lstValue.Split(';').Last();

                    if (type == "R")
                    {
                        if (ID == objDODADet.IdRemesa.ToString())
                        {
                            lstToModify.Add(objDODADet);
                        }
                    }
                    else
                    {
                        if (ID == objDODADet.IdPartialShipment.ToString())
                        {
                            lstToModify.Add(objDODADet);
                        }
                    }
                }
            }
        }

        #endregion

        #region PageEvents

        /// <summary>
        /// Closes the status dialog and reloads the form. When errors were collected and the record
        /// still has no integration number, it shows the distinct errors. The list is cleared
        /// whenever it held anything.
        /// </summary>
        protected void btnAceptarConsultStatusDoda_Click(object sender, EventArgs e)
        {
            dlgConsultStatusDoda.VisibleOnLoad = false;
            if (IdDoda > 0)
            {
                FillDODA();
            }

            if (ListErrorsMessages.Count > 0)
            {
                DODABLL objDODABLL = new DODABLL(getLoginInfo());
                DODA objDoda = objDODABLL.Select(IdDoda);
                if (string.IsNullOrEmpty(objDoda.IntegrationNumber))
                {
                    lblError.Text = Resources.SupplyTrack.TheRemoteServerReturned + ": " + GetDistinctErrorsMessages(ListErrorsMessages);
                    lblError.ForeColor = Color.Red;
                }

                ListErrorsMessages.Clear();
            }
        }
        #endregion

        /// <summary>
        /// Drops repeats, keeps first-seen order and joins with ", ", so ["a", "b", "a"] gives "a,
        /// b".
        /// </summary>
        private string GetDistinctErrorsMessages(List<string> p_ListErrorsMessages)
        {
            List<string> lstDistinctMessages = new List<string>();

            for (int i = 0; i < p_ListErrorsMessages.Count; i++)
            {
                if (!lstDistinctMessages.Contains(p_ListErrorsMessages[i]))
                {
                    lstDistinctMessages.Add(p_ListErrorsMessages[i]);
                }
            }

            StringBuilder objListMessages = new StringBuilder();
            for (int i = 0; i < lstDistinctMessages.Count; i++)
            {
                objListMessages.Append(lstDistinctMessages[i]);
                if (i + 1 < lstDistinctMessages.Count)
                {
                    objListMessages.Append(", ");
                }
            }

            return objListMessages.ToString();
        }

        /// <summary>
        /// Send is disabled while the ML status is SENTD or NSSAT. It is also disabled whenever a
        /// transaction number exists without an integration number, whatever the status. A missing
        /// record leaves the button as it was.
        /// </summary>
        private void EnableOrDisable_btnSend(int IdDoda)
        {
            LoginInfo login = getLoginInfo();
            StatusDODABLL objStatusDODABLL = new StatusDODABLL(login);
            DODABLL objDODABLL = new DODABLL(login);
            DODA objDODA = objDODABLL.Select(IdDoda);

            if (objDODA != null)
            {
                StatusDODA objStatusDODA = objStatusDODABLL.SelectStatusDODAById(objDODA.IdStatusML);
                if (objStatusDODA != null)
                {
                    btnSend.Enabled = objStatusDODA.Code == EnumMLStatusValue.SENTD.ToString() || objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? false : true;
                }
                if (!string.IsNullOrEmpty(objDODA.TransactionNumber) && string.IsNullOrEmpty(objDODA.IntegrationNumber))
                {
                    btnSend.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The update button is visible only for SENTD or NSSAT. A transaction number without an
        /// integration number forces it visible and enabled, and one with an integration number
        /// disables it. A missing record leaves it unchanged.
        /// </summary>
        private void EnableOrDisable_btnUpdateSATStatus(int IdDoda)
        {
            LoginInfo login = getLoginInfo();
            StatusDODABLL objStatusDODABLL = new StatusDODABLL(login);
            DODABLL objDODABLL = new DODABLL(login);
            DODA objDODA = objDODABLL.Select(IdDoda);

            if (objDODA != null)
            {
                StatusDODA objStatusDODA = objStatusDODABLL.SelectStatusDODAById(objDODA.IdStatusML);
                if (objStatusDODA != null)
                {
                    this.btnUpdateSATStatus.Visible = objStatusDODA.Code == EnumMLStatusValue.SENTD.ToString() || objStatusDODA.Code == EnumMLStatusValue.NSSAT.ToString() ? true : false;
                }
                
                if (!string.IsNullOrEmpty(objDODA.TransactionNumber) && string.IsNullOrEmpty(objDODA.IntegrationNumber))
                {
                    btnUpdateSATStatus.Visible = true;
                    btnUpdateSATStatus.Enabled = true;
                }
                else if (!string.IsNullOrEmpty(objDODA.TransactionNumber) && !string.IsNullOrEmpty(objDODA.IntegrationNumber))
                {
                    btnUpdateSATStatus.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only ever shows the delete button; it never hides it.
        /// </summary>
        private void EnableOrDisable_btnDelete(int IdDoda)
        {
            LoginInfo login = getLoginInfo();
            DODABLL objDODABLL = new DODABLL(login);
            DODA objDODA = objDODABLL.Select(IdDoda);

            if (objDODA != null)
            {
                btnDelete.Visible = true;
            }
        }

        /// <summary>
        /// Shows the status description for the code, in OrangeRed for MODNS and black otherwise. A
        /// code with no status record leaves the label untouched.
        /// </summary>
        private void SetTextAndColor_lblMLStatusValue(EnumMLStatusValue statusValue)
        {
            MessageColorHelper helper = new MessageColorHelper(statusValue);
            if (helper.Exist)
            {
                lblMLStatusValue.Text = helper.Message;
                lblMLStatusValue.ForeColor = helper.Color;
            }
        }

        //if the Doda was modified from ML, and than sent to SAT, 
        //the button status change to checking...
        //and make a request to check the status of the dodas.
        private void SetUpAutomateRequestDodaStatus()
        {
            // The hidden flag and the dialog both follow
            // ApplicationSettings.AutomateRequestDodaStatus, and the title names a DODA or a PITA
            // from the document type radio.
            hdnCallWSConsultaStatus.Value = ApplicationSettings.AutomateRequestDodaStatus ? "1" : "0";
            dlgConsultStatusDoda.VisibleOnLoad = ApplicationSettings.AutomateRequestDodaStatus;
            if (rdbDocumentType.SelectedValue == "DODA")
                dlgConsultStatusDoda.Title = Resources.SupplyTrack.CheckingDodaStatus;
            else
                dlgConsultStatusDoda.Title = Resources.SupplyTrack.CheckingPitaStatus;
        }

        /// <summary>
        /// Serializes RequestDodaStatusHelper for the current id to JSON, carrying the retry limit,
        /// the wait in seconds and the URL of AutomateRequestDodaStatusWS.
        /// </summary>
        public string objRequestDodaStatus
        {
            get
            {
                return JsonConvert.SerializeObject(new RequestDodaStatusHelper(IdDoda));
            }
        }

        /// <summary>
        /// Handler for the clear action; it only forwards to LimpiarCampos.
        /// </summary>
        protected void ClearFilters(object sender, EventArgs e)
        {
            LimpiarCampos();
        }
        /// <summary>
        /// Empties the text inputs, clears the dropdown selections, and leaves the patent and
        /// section lists with only their (---) placeholder. Check lists, hidden fields and the
        /// carrier's valueID are not changed.
        /// </summary>
        private void LimpiarCampos()
        {
            txtFastId.Text = "";
            txtTransactionNumber.Text = "";
            txtTransportId.Text = "";
            txtCarrier.Text = string.Empty;
            // A SelectedIndex of -1 clears the selection, so the list renders with its first item,
            // the placeholder.
            ddlTransportType.SelectedIndex = -1;
            ddlRFC.SelectedIndex = -1;
            ddlCustoms.SelectedIndex = -1;

            IList<PatentXEntity> lstPatents = new List<PatentXEntity>();
            lstPatents.Insert(0, new PatentXEntity { Name = "(---)", IdPatent = -1 });
            ddlPatentNumber.DataSource = lstPatents;
            ddlPatentNumber.DataTextField = "Name";
            ddlPatentNumber.DataValueField = "IdPatent";
            ddlPatentNumber.DataBind();

            IList<Catalogo> lstCustomsSection = new List<Catalogo>();

            lstCustomsSection.Add(new Catalogo { IdCatalogo = -1, Name = "(---)" });

            ddlCustomsSection.DataSource = lstCustomsSection;
            ddlCustomsSection.DataTextField = "Name";
            ddlCustomsSection.DataValueField = "IdCatalogo";
            ddlCustomsSection.DataBind();

        }

        //Para descargar archivos guardados en la DB
        protected void btnDownloadXMLRequest_Click(object sender, EventArgs e)
        {
            // Opens Pag_DownloadFile for the stored request XML in a window named XMLDODA, so the
            // response download below reuses the same window.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=DODA&Id=" + this.IdDoda + "&IsRequestFile=True','XMLDODA','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        protected void btnDownloadXMLResponse_Click(object sender, EventArgs e)
        {
            // Same page with IsRequestFile=False, for the response XML.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "me", "javascript:window.open('Pag_DownloadFile.aspx?Tipo=DODA&Id=" +
                this.IdDoda + "&IsRequestFile=False','XMLDODA','width=800,height=600,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        /// <summary>
        /// Only the first DODAFiles row is checked. The request button needs its XMLRequest and a
        /// transaction number, and the response button its XMLResponse and an integration number.
        /// With no row or no record, both buttons keep their current visibility.
        /// </summary>
        public void btnDownloadXMLVisible()
        {
            DODAFilesBLL objDODAFBLL = new DODAFilesBLL(getLoginInfo());
            IList<DODAFiles> lstDODAF = new List<DODAFiles>();
            DODAFiles objDODAF = new DODAFiles();

            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            DODA objDODA = new DODA();
            objDODA = objDODABLL.Select(this.IdDoda);

            objDODAF.IdDODA = this.IdDoda;

            lstDODAF = objDODAFBLL.Select(objDODAF);

            if (lstDODAF.Count > 0 && objDODA != null)
            {
                btnDownloadXMLRequest.Visible = !string.IsNullOrEmpty(lstDODAF[0].XMLRequest) && !string.IsNullOrEmpty(objDODA.TransactionNumber);
                btnDownloadXMLResponse.Visible = !string.IsNullOrEmpty(lstDODAF[0].XMLResponse) && !string.IsNullOrEmpty(objDODA.IntegrationNumber);
            }
        }

        /// <summary>
        /// The radio value is compared with EnumDocType.PITA by name. A PITA makes the badge number
        /// required and validated and marks the transport id as required. A DODA hides the badge
        /// field, clears its text and drops the transport id requirement.
        /// </summary>
        protected void rdbDocumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //When the selectedIndex in the radiobutton changes from PITA to DODA or viceversa
            //changes the visibility of the fields.
            if (rdbDocumentType.SelectedValue == EnumDocType.PITA.ToString())
            {
                lblUniqueBadgeNumber.Visible = true;
                txtUniqueBadgeNumber.Visible = true;
                requiredUniqueBadgeNumber.Visible = true;
                regexUniqueBadgeNumber.Visible = true;
                txtTransportId.CssClass = "RequiredField";
                RequiredtxtTransportId.Visible = true;
            }
            else
            {
                lblUniqueBadgeNumber.Visible = false;
                txtUniqueBadgeNumber.Visible = false;
                requiredUniqueBadgeNumber.Visible = false;
                regexUniqueBadgeNumber.Visible = false;
                txtUniqueBadgeNumber.Text = string.Empty;
                txtTransportId.CssClass = "";
                RequiredtxtTransportId.Visible = false;
            }
        }

        /// <summary>
        /// True when SecurityBLL.IsInRole accepts the fixed role key; every read builds a
        /// SecurityBLL and asks again.
        /// </summary>
        public bool bPermisoLiberarEmbarque
        {
            get
            {
                bool bValor = false;
                SecurityBLL objSecurity = new SecurityBLL(getLoginInfo());

                if (objSecurity.IsInRole("1668"))
                {
                    bValor = true;
                }

                return bValor;
            }
        }

        /// <summary>
        /// Same check as bPermisoLiberarEmbarque with another fixed role key; it gates the
        /// integration number delete link.
        /// </summary>
        public bool bPermisoEliminarNumeroIntegracion
        {
            get
            {
                bool bValor = false;
                SecurityBLL objSecurity = new SecurityBLL(getLoginInfo());

                if (objSecurity.IsInRole("1786"))
                {
                    bValor = true;
                }

                return bValor;
            }
        }

        /// <summary>
        /// Disables the container, seal, header edit, save, delete, send, status and release
        /// controls and hides Clear. Page_Load calls it on every request for a modulated record,
        /// and the release confirmation calls it too.
        /// </summary>
        public void BloquearCamposMercanciaLiberada() 
        {
            txtContainer.Enabled = false;
            txtSeal.Enabled = false;
            btnAddContainer.Enabled = false;
            btnEditHeader.Enabled = false;
            btnSave.Enabled = false;
            btnDelete.Enabled = false;
            btnSend.Enabled = false;
            btnUpdateSATStatus.Enabled = false;
            chlPedimentos.Enabled = false;
            btnLiberacionMercancia.Disabled = true;
            btnClear.Visible = false;
            this.chkFacturasSinTransportista.Enabled = false;
        }

        /// <summary>
        /// Forwards to DODABLL.IsDODAModulated for the given id.
        /// </summary>
        public bool IsDODAModulated(int IdDODA)
        {
            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            return objDODABLL.IsDODAModulated(IdDODA);
        }

        protected void btnLiberacionMercancia_OnClick(Object sender, EventArgs e) 
        {
            dlgConfirmarLiberarMercancia.VisibleOnLoad = true;
        }

        /// <summary>
        /// After confirmation, attaches the generated PDF to each related pedimento and locks the
        /// form. It then releases the record, its pedimentos, invoices and shipments, in that
        /// order, and runs the client function Forzar. The DODA passed on carries only the id and
        /// FechaModulacion set to the current local time.
        /// </summary>
        protected void btnConfirmarLiberarMercanciaYes_OnClick(Object sender, EventArgs e) 
        {
            dlgConfirmarLiberarMercancia.VisibleOnLoad = false;
            if (IdDoda > 0)
            {
                DODA objDoda = new DODA();
                objDoda.IdDoda = IdDoda;
                objDoda.FechaModulacion = System.DateTime.Now;

                GenerarAdjuntarDODA(IdDoda);
                BloquearCamposMercanciaLiberada();
                LiberarMercanciaDODA(objDoda);
                LiberarMercanciaPedimentos(objDoda);
                LiberarMercanciaFacturas(objDoda);
                LiberarMercanciaEmbarques(objDoda);
                
                ScriptManager.RegisterStartupScript(this, typeof(System.Web.UI.Page), "jsKeys",
                                                    "javascript:Forzar();", true);
            }
        }

        protected void btnConfirmarLiberarMercanciaNo_OnClick(Object sender, EventArgs e) 
        {
            dlgConfirmarLiberarMercancia.VisibleOnLoad = false;
        }

        /// <summary>
        /// This method and the next three each build a DODABLL and pass the record to the BLL
        /// method of the same name.
        /// </summary>
        public void LiberarMercanciaDODA(DODA objDODA) 
        {
            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            objDODABLL.LiberarMercanciaDODA(objDODA);
        }

        public void LiberarMercanciaPedimentos(DODA objDODA)
        {
            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            objDODABLL.LiberarMercanciaPedimentos(objDODA);
        }

        public void LiberarMercanciaFacturas(DODA objDODA)
        {
            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            objDODABLL.LiberarMercanciaFacturas(objDODA);
        }

        public void LiberarMercanciaEmbarques(DODA objDODA)
        {
            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            objDODABLL.LiberarMercanciaEmbarques(objDODA);
        }

        /// <summary>
        /// Runs only for a DODA-type record with an integration number, and only while the company
        /// setting GenerarDODAPDF is on. It attaches the PDF from AttachedFileBLL.GetDODA to each
        /// related pedimento that has no attached-file link yet, then records the new link. The
        /// file name joins the DODA attachment prefix, the transaction number, a yyyyMMdd_HHmmss
        /// timestamp and .pdf.
        /// </summary>
        public void GenerarAdjuntarDODA(int IdDoda) 
        {
            DODA objDODA = new DODA();
            DODABLL objDODABLL = new DODABLL(getLoginInfo());
            objDODA = objDODABLL.Select(IdDoda);
            if (objDODA != null) { 
                if(objDODA.IsDODA && !string.IsNullOrEmpty(objDODA.IntegrationNumber)){
                    IList<int> LstPedimentoIDs = new List<int>();
                    LstPedimentoIDs = objDODABLL.getDODARelatedPedimentos(IdDoda);
                    if(LstPedimentoIDs.Count > 0){
                        AttachedFileDODA objAttFileGuid = new AttachedFileDODA();
                        AttachedFileDODA objAttFileGuidResult = new AttachedFileDODA();
                        AttachedFileDODABLL objAttFileDODABLL = new AttachedFileDODABLL(getLoginInfo());
                        AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(getLoginInfo());
                        AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(getLoginInfo());
                        AttachedFile objAttachedFile = new AttachedFile { DocumentType_String = "GALDARIO" };
                        Brimelor.Shared.Enums.DocumentGeneralType docType = SupplyTrack.Objects.Document.GetEnum("GALDARIO");
                        Settings objSettings = new Settings();
                        SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
                        objSettings = objSettingsBLL.SelectCompany(LoginInfo.CurrentLoginInfo.IdCompany);
                        string strAfterExt = string.Empty;
                        byte[] fileData = null;
                        string filename = string.Empty;
                        string dateTimeString = string.Empty;
                        objAttFileGuid.IdDoda = IdDoda;
                        strAfterExt = objAttachmentTypeBLL.IsNUllorEmptyPrex("DODA");
                        // The PDF bytes are fetched once and reused for every pedimento.
                        fileData = objAttachedFileBLL.GetDODA(IdDoda);
                        
                        foreach (var item in LstPedimentoIDs)
                        {
                            objAttFileGuid.IdPrepedimento = item;
                            // One filter object is reused; only IdPrepedimento and, after an
                            // attach, IdAttachedFile change between passes.
                            objAttFileGuidResult = null;
                            objAttFileGuidResult = objAttFileDODABLL.SelectObjectAttachedFileDODA(objAttFileGuid);
                            if (objAttFileGuidResult == null && objSettings.GenerarDODAPDF)// si no encontro ningun registro, generar el attached file del dodaPDF
                            {
                                dateTimeString = System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
                                filename = strAfterExt + objDODA.TransactionNumber + dateTimeString + ".pdf";
                                Guid attachFileGuid = AttachFiles(docType, item, "DODA", fileData, filename).Value;
                                objAttachedFile = objAttachedFileBLL.SelectAttachedFileByFileGUID(attachFileGuid);
                                if (objAttachedFile != null)
                                {
                                    objAttFileGuid.IdAttachedFile = objAttachedFile.IdAttachedFile;
                                    objAttFileDODABLL.InsertObjectAttachedFileDODA(objAttFileGuid);
                                }
                            }
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Attaches fileData as application/pdf under the attachment type whose key is fileType.
        /// This happens only if CanAttachFile allows it and the data is at most 2097152 bytes,
        /// which is 2 × 1024 × 1024. Returns the new file's GUID, or null otherwise.
        /// </summary>
        public Guid? AttachFiles(Brimelor.Shared.Enums.DocumentGeneralType doc, int idDoc, string fileType, byte[] fileData, string fileName)
        {
            AttachedFileBLL objBLLAttachedFile = new AttachedFileBLL(getLoginInfo());
            AttachmentTypeBLL objBLLAttachmentType = new AttachmentTypeBLL(getLoginInfo());
            AttachmentTypeFinder objAttachmentTypeFilter = new AttachmentTypeFinder();

            objAttachmentTypeFilter.Key = fileType;
            AttachmentType objAttachmentType = objBLLAttachmentType.SelectAttachmentTypeByKey(objAttachmentTypeFilter);
            bool bFlagDocAttached = true;

            bFlagDocAttached = objBLLAttachedFile.CanAttachFile(doc, idDoc, objAttachmentType.IdAttachmentType, fileName);

            if (fileData.Length <= 2097152 && bFlagDocAttached)
            {
                return objBLLAttachedFile.AttachFile(doc, idDoc, objAttachmentType, fileData, string.Empty, fileName, "application/pdf");
            }

            return null;
        }

        /// <summary>
        /// Copies containers and seals from one invoice-per-pedimento row into the record. Rows
        /// without a vehicle number are skipped, a single matching container is reused, and seals
        /// already present are skipped.
        /// </summary>
        private static void InsertContainersAndSealsXFacturaXPedimento(int IdFXP, int IdDODA)
        {
            LoginInfo objLoginInfo = getLoginInfo();
            RemesaBLL objRemesaV2BLL = new RemesaBLL(objLoginInfo);
            ContainerBLL objContainerBLL = new ContainerBLL(objLoginInfo);
            FacturaXPedimentoBLL objFXPBLL = new FacturaXPedimentoBLL();

            Boolean flag = false;

            IList<Remesa> lstRemesaXDoda2 = objRemesaV2BLL.SelectCAATByFacturaByIdFactura(IdFXP);

            if (lstRemesaXDoda2 != null)
            {
                flag = lstRemesaXDoda2.All(objRem => objRem.VehicleNumber == "" || objRem.VehicleNumber == null);
            }

            if (flag == false)
            {

                foreach (var item2 in lstRemesaXDoda2)
                {
                    Remesa objRemesa2 = item2;

                    if (!string.IsNullOrEmpty(objRemesa2.VehicleNumber))
                    {

                        //Add new container
                        Int32 IdContainer = -1;
                        Container objContainer = new Container();

                        objContainer.IdDODA = IdDODA;
                        objContainer.IdFacturaXPrepedimento = IdFXP;
                        objContainer.container = objRemesa2.VehicleNumber;

                        objContainer.Active = true;

                        if (objRemesa2.IdContainerType == 0 || objRemesa2.IdContainerType == -1)
                        {
                            objContainer.IdContainerType = null;
                        }
                        else
                        {
                            objContainer.IdContainerType = objRemesa2.IdContainerType;
                        }

                        Container objContainerV2 = GetContainer(objContainer);

                        if (objContainerV2 == null)
                        {
                            IdContainer = objContainerBLL.Insert(objContainer);
                        }
                        else
                        {
                            IdContainer = objContainerV2.IdContainer;
                        }


                        if (!string.IsNullOrEmpty(objRemesa2.Seals))
                        {
                            string[] arrSeals = objRemesa2.Seals.Split('/');

                            for (int j = 0; j < arrSeals.Count(); j++)
                            {
                                string currentSeal = arrSeals[j].Trim();
                                SealXContainer objSealXContainer1 = GetSealXContainer(IdContainer, currentSeal);
                                //si ya existe no se dara de alta de nuevo;
                                if (objSealXContainer1 == null)
                                {
                                    SealXContainer objSealXContainer = new SealXContainer();
                                    objSealXContainer.IdContainer = IdContainer;
                                    objSealXContainer.Seal = currentSeal;
                                    objSealXContainer.Active = true;
                                    objContainerBLL.InsertSealXContainer(objSealXContainer);
                                }
                            }
                        }
                    }

                }
            }
        }

        protected void aLinkDeleteIntNum_Click(object sender, EventArgs e)
        {
            dlgConfirmarEliminarNumeroIntegracion.VisibleOnLoad = true;
        }

        /// <summary>
        /// Removes the integration number through DODABLL and records the user's login in
        /// UserDeletedIN. It then resets the form: the number shows --, the status update can run
        /// again, and the XML response download and release buttons are hidden.
        /// </summary>
        protected void btnDeleteIntegrationNumber_Click(object sender, EventArgs e)
        {
            try
            {
                DODABLL objDODABLL = new DODABLL(getLoginInfo());
                DODA objDODA = new DODA();

                objDODA.IdDoda = IdDoda;
                objDODA.UserDeletedIN = getLoginInfo().Login;
                objDODABLL.DeleteIntegrationNumberByIdDoda(objDODA);
                dlgConfirmarEliminarNumeroIntegracion.VisibleOnLoad = false;
                lblIntegrationNumberValue.Text = "--";
                aLinkDeleteIntNum.Visible = false;
                btnUpdateSATStatus.Enabled = true;
                btnDownloadXMLResponse.Visible = false;
                btnLiberacionMercancia.Visible = false;
            }
            catch (Exception ex)
            {
                dlgConfirmarEliminarNumeroIntegracion.VisibleOnLoad = false;
                int errorID = SupplyTrack.Objects.ErrorLog.Insert(ex);
                lblError.Text = ex.Message + ".  " + Resources.Errors.AnErrorOccurredWithTheId + errorID + ".";
                lblError.ForeColor = Color.Red;
            }
        }

        protected void btnCloseDeleteIntegrationNumber_Click(object sender, EventArgs e)
        {
            dlgConfirmarEliminarNumeroIntegracion.VisibleOnLoad = false;
        }

        /// <summary>
        /// Opens the carta porte dialog with the record's folios: for a new record from
        /// hdnRegistroCartaPorte, for a saved one through CartaPorteByDODABLL. An empty list is
        /// bound as one blank item with its row hidden, because a GridView with no rows does not
        /// render the footer that holds the add text box.
        /// </summary>
        protected void btnCartaPorte_Click(object sender, EventArgs e)
        {
            IList<CartaPorteByDODA> listCartaPorteByDODA = new List<CartaPorteByDODA>();

            if (IdDoda <= 0)
            {
                if (hdnRegistroCartaPorte.Value != "")
                {
                    string strRegistroValue = hdnRegistroCartaPorte.Value;
                    string[] tmp = strRegistroValue.Split('/');

                    foreach (string item in tmp)
                    {
                        CartaPorteByDODA objCartaPorte = new CartaPorteByDODA();
                        objCartaPorte.Folio = item;
                        listCartaPorteByDODA.Add(objCartaPorte);
                    }
                }
                //Mostrar modal
                dlgCartaPorte.VisibleOnLoad = true;

                //Verificar si la lista de carta porte está vacía
                if (listCartaPorteByDODA.Count == 0)
                {
                    CartaPorteByDODA objCartaPorte = new CartaPorteByDODA();
                    listCartaPorteByDODA.Add(objCartaPorte);

                    grdCartaPorte.DataSource = listCartaPorteByDODA;
                    grdCartaPorte.DataBind();
                    grdCartaPorte.Visible = true;
                    grdCartaPorte.Rows[0].Visible = false;
                }
                else
                {
                    this.grdCartaPorte.DataSource = null;
                    this.grdCartaPorte.DataSource = listCartaPorteByDODA;
                    this.grdCartaPorte.DataBind();
                    this.grdCartaPorte.Visible = true;
                }
            }
            else if (IdDoda > 0)
            {
                CartaPorteByDODABLL objCartaPorteBLL = new CartaPorteByDODABLL(getLoginInfo());

                IList<CartaPorteByDODA> lstCartaPorte = objCartaPorteBLL.SelectCartaPorteByDODA(IdDoda);

                if (lstCartaPorte.Count > 0)
                {
                    foreach (CartaPorteByDODA item in lstCartaPorte)
                    {
                        CartaPorteByDODA objCartaPorteV2 = new CartaPorteByDODA();
                        objCartaPorteV2.Folio = item.Folio;
                        listCartaPorteByDODA.Add(objCartaPorteV2);
                    }
                }

                dlgCartaPorte.VisibleOnLoad = true;
                //Verificar si la lista de carta porte está vacía
                if (listCartaPorteByDODA.Count == 0)
                {
                    CartaPorteByDODA objCartaPorte = new CartaPorteByDODA();
                    listCartaPorteByDODA.Add(objCartaPorte);

                    grdCartaPorte.DataSource = listCartaPorteByDODA;
                    grdCartaPorte.DataBind();
                    grdCartaPorte.Visible = true;
                    grdCartaPorte.Rows[0].Visible = false;
                }
                else
                {
                    this.grdCartaPorte.DataSource = null;
                    this.grdCartaPorte.DataSource = listCartaPorteByDODA;
                    this.grdCartaPorte.DataBind();
                    this.grdCartaPorte.Visible = true;
                }
            }
        }

        /// <summary>
        /// Removes the folio shown in the deleted row's label. For a new record, the '/'-joined
        /// hidden value is rebuilt without it, and every equal folio is dropped, so A/B/C minus B
        /// gives A/C. For a saved record, each matching row is deleted through CartaPorteByDODABLL.
        /// The grid is then rebound from the remaining folios.
        /// </summary>
        protected void grdCartaPorte_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {

            string cartaPorteFolio = ((Label)((GridView)sender).Rows[e.RowIndex].Cells[1].FindControl("grdlblCartaPorte")).Text;

            IList<CartaPorteByDODA> listCartaPorteByDODA = new List<CartaPorteByDODA>();

            if (IdDoda <= 0)
            {
                string strRegistroValue = hdnRegistroCartaPorte.Value;
                string[] tmp = strRegistroValue.Split('/');

                string strNewRegistroValue = "";
                bool blnFirstTime = true;

                foreach (string item in tmp)
                {
                    if (cartaPorteFolio != item)
                    {
                        CartaPorteByDODA objCartaPorte = new CartaPorteByDODA();
                        objCartaPorte.Folio = item;

                        listCartaPorteByDODA.Add(objCartaPorte);
                        if (blnFirstTime)
                        {
                            strNewRegistroValue += objCartaPorte.Folio;
                            blnFirstTime = false;
                        }
                        else
                        {
                            strNewRegistroValue = strNewRegistroValue + "/" + objCartaPorte.Folio;
                        }
                    }
                }
                //Se guarda la cadena deleteada
                hdnRegistroCartaPorte.Value = strNewRegistroValue;
            }
            else if (IdDoda > 0)
            {
                CartaPorteByDODABLL objCartaPorteBLL = new CartaPorteByDODABLL(getLoginInfo());
                IList<CartaPorteByDODA> lstCartaPorte = new List<CartaPorteByDODA>();
                lstCartaPorte = objCartaPorteBLL.SelectCartaPorteByDODA(IdDoda);

                if (lstCartaPorte.Count > 0)
                {
                    foreach (CartaPorteByDODA item in lstCartaPorte)
                    {
                        if (item.Folio != cartaPorteFolio)
                        {
                            CartaPorteByDODA objCartaPorte = new CartaPorteByDODA();
                            objCartaPorte.Folio = item.Folio;

                            listCartaPorteByDODA.Add(objCartaPorte);
                        }
                        else
                        {
                            CartaPorteByDODA objCartaPorteDelete = new CartaPorteByDODA();
                            objCartaPorteDelete.Folio = cartaPorteFolio;
                            objCartaPorteDelete.IdDoda = IdDoda;
                            objCartaPorteBLL.DeleteCartaPorteByDODA(objCartaPorteDelete);
                        }
                    }
                }
            }

            if (listCartaPorteByDODA.Count == 0)
            {
                CartaPorteByDODA objCartaPorte = new CartaPorteByDODA();
                listCartaPorteByDODA.Add(objCartaPorte);

                this.grdCartaPorte.DataSource = listCartaPorteByDODA;
                this.grdCartaPorte.DataBind();
                this.grdCartaPorte.Rows[0].Visible = false;
            }
            else
            {
                this.grdCartaPorte.DataSource = null;
                this.grdCartaPorte.DataSource = listCartaPorteByDODA;
                this.grdCartaPorte.DataBind();
            }
        }

        protected void grdCartaPorte_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        protected void grdCartaPorte_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
        }

        protected void grdCartaPorte_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

        }

        protected void grdCartaPorte_RowEditing(object sender, GridViewEditEventArgs e)
        {

        }

        protected void grdCartaPorte_delete(object sender, Obout.Grid.GridRecordEventArgs e)
        {

        }

        protected void grdCartaPorte_OnRowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {

        }

        /// <summary>
        /// Adds the folio typed in the grid footer unless it is blank or already shown in a row. A
        /// new record appends it to hdnRegistroCartaPorte with '/' between folios, and a saved
        /// record inserts it at once. The grid is rebound with the earlier folios plus the new one.
        /// </summary>
        protected void btnAddCartaPorte_Click(object sender, EventArgs e)
        {
            IList<CartaPorteByDODA> listCartaPorteByDODA = new List<CartaPorteByDODA>();

            //Se guardan los registros existentes al listAuxiliar
            if (IdDoda < 0)
            {
                // For a new record the earlier folios are read from the visible grid rows. An
                // IdDoda of 0 fits neither branch and starts from an empty list.
                listCartaPorteByDODA = getListCartaPorteByDODA();
            }
            else if (IdDoda > 0)
            {
                CartaPorteByDODABLL objCartaPorteBLL = new CartaPorteByDODABLL(getLoginInfo());

                IList<CartaPorteByDODA> lstTempCP = new List<CartaPorteByDODA>();

                lstTempCP = objCartaPorteBLL.SelectCartaPorteByDODA(IdDoda);

                if (lstTempCP.Count > 0)
                {
                    foreach (var item in lstTempCP)
                    {
                        CartaPorteByDODA objCartaPorteV2 = new CartaPorteByDODA();
                        objCartaPorteV2.Folio = item.Folio;
                        listCartaPorteByDODA.Add(objCartaPorteV2);
                    }
                }
            }

            CartaPorteByDODA objCartaPorte = new CartaPorteByDODA();
            TextBox cartaPorteValue = (TextBox)this.grdCartaPorte.FooterRow.FindControl("grdtxtCartaPorte");
            bool cartaPorteExiste = false;

            // The check compares against the row labels; the hidden blank placeholder row has
            // empty text and never matches a non-blank folio.
            foreach (GridViewRow grdCartaPorteRow in this.grdCartaPorte.Rows)
            {
                string strCartaPorteFolio = ((Label)grdCartaPorteRow.FindControl("grdlblCartaPorte")).Text;

                if (strCartaPorteFolio == cartaPorteValue.Text.Trim())
                {
                    cartaPorteExiste = true;
                    break;
                }
            }

            if (cartaPorteValue.Text.Trim() != "" && !cartaPorteExiste)
            {
                if (IdDoda <= 0)
                {
                    objCartaPorte.IdDoda = -1;
                    objCartaPorte.Folio = cartaPorteValue.Text.Trim();
                    listCartaPorteByDODA.Add(objCartaPorte);

                    if (hdnRegistroCartaPorte.Value == "")
                    {
                        hdnRegistroCartaPorte.Value = hdnRegistroCartaPorte.Value + objCartaPorte.Folio.ToString();
                    }
                    else
                    {
                        hdnRegistroCartaPorte.Value = hdnRegistroCartaPorte.Value + "/" + objCartaPorte.Folio.ToString();
                    }

                    if (listCartaPorteByDODA.Count == 0)
                    {
                        CartaPorteByDODA objEmptyCartaPorte = new CartaPorteByDODA();
                        listCartaPorteByDODA.Add(objEmptyCartaPorte);

                        this.grdCartaPorte.DataSource = listCartaPorteByDODA;
                        this.grdCartaPorte.DataBind();
                        this.grdCartaPorte.Rows[0].Visible = false;
                    }
                    else
                    {
                        this.grdCartaPorte.DataSource = null;
                        this.grdCartaPorte.DataSource = listCartaPorteByDODA;
                        this.grdCartaPorte.DataBind();
                    }
                }
                else if (IdDoda > 0)
                {
                    objCartaPorte.IdDoda = IdDoda;
                    objCartaPorte.Folio = cartaPorteValue.Text.Trim();

                    listCartaPorteByDODA.Add(objCartaPorte);

                    CartaPorteByDODABLL objCartaPorteBLL = new CartaPorteByDODABLL(getLoginInfo());
                    CartaPorteByDODA objCartaPorteV2 = new CartaPorteByDODA();
                    objCartaPorteV2.IdDoda = IdDoda;
                    objCartaPorteV2.Folio = cartaPorteValue.Text.Trim();
                    objCartaPorteV2.CreationDate = System.DateTime.Now;
                    objCartaPorteV2.ModifiedDate = System.DateTime.Now;
                    objCartaPorteV2.Active = true;

                    int int_CPR = objCartaPorteBLL.InsertCartaPorteByDODA(objCartaPorteV2);

                    if (listCartaPorteByDODA.Count == 0)
                    {
                        CartaPorteByDODA objNewCaratPorteByDoda = new CartaPorteByDODA();
                        listCartaPorteByDODA.Add(objNewCaratPorteByDoda);

                        grdCartaPorte.DataSource = listCartaPorteByDODA;
                        grdCartaPorte.DataBind();
                        grdCartaPorte.Rows[0].Visible = false;
                    }
                    else
                    {
                        grdCartaPorte.DataSource = null;
                        grdCartaPorte.DataSource = listCartaPorteByDODA;
                        grdCartaPorte.DataBind();
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads folios only from the visible grid rows, which skips the hidden placeholder row.
        /// </summary>
        public IList<CartaPorteByDODA> getListCartaPorteByDODA()
        {
            IList<CartaPorteByDODA> listCPR = new List<CartaPorteByDODA>();
            foreach (GridViewRow item in this.grdCartaPorte.Rows)
            {
                if (item.Visible)
                {
                    CartaPorteByDODA objCPR = new CartaPorteByDODA();
                    objCPR.Folio = ((Label)item.FindControl("grdlblCartaPorte")).Text;
                    listCPR.Add(objCPR);
                }
            }
            return listCPR;
        }

        public void btnCloseCartaPorte_Click(object sender, EventArgs e)
        {
            dlgCartaPorte.VisibleOnLoad = false;
        }
        
        #region Helpers

        /// <summary>
        /// Returned as JSON by AutomateRequestDodaStatusWS; FinishRequestDodaStatus true means the
        /// status request succeeded.
        /// </summary>
        public class ResponseAutomateRequestDodaStatusClass
        {
            public string EnumErrorMessage { get; set; }
            public bool FinishRequestDodaStatus { get; set; }
            public string IntegrationNumber { get; set; }
        }

        /// <summary>
        /// Looks up the status record by the enum's name. Exist stays false when none is found, and
        /// the caller then leaves the label as it is.
        /// </summary>
        private class MessageColorHelper
        {
            public bool Exist { get; set; }
            public string Message { get; set; }
            public Color Color { get; set; }
            public MessageColorHelper(EnumMLStatusValue statusValue)
            {
                StatusDODABLL objExpectedStatusODABLL = new StatusDODABLL(getLoginInfo());
                StatusDODA objStatusDODA = objExpectedStatusODABLL.SelectStatusByCode(statusValue.ToString());
                if (objStatusDODA != null)
                {
                    this.Message = objStatusDODA.Description;
                    this.Exist = true;

                    switch (statusValue)
                    {
                        case EnumMLStatusValue.MODNS:
                            Color = Color.OrangeRed;
                            break;
                        default:
                            Color = Color.Black;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Serialized by objRequestDodaStatus. Its values come from ApplicationSettings, and its
        /// URL targets AutomateRequestDodaStatusWS on this page.
        /// </summary>
        public class RequestDodaStatusHelper
        {
            public int MaxIntentosRequestDoda { get; set; }
            public int SecondsToWaitRequestDodaStatus { get; set; }
            public string AutomateRequestDodaStatusURL { get; set; }
            public int IdDoda { get; set; }

            public RequestDodaStatusHelper(int p_IdDoda)
            {
                this.MaxIntentosRequestDoda = ApplicationSettings.MaxIntentosRequestDodaStatus;
                this.SecondsToWaitRequestDodaStatus = ApplicationSettings.SecondsToWaitRequestDodaStatus;
                this.AutomateRequestDodaStatusURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_DODA.aspx/AutomateRequestDodaStatusWS";
                this.IdDoda = p_IdDoda;
            }
        }

        /// <summary>
        /// One container check box as the client posts it to the web methods. IdPartialShipment and
        /// IdFacturaXPrepedimento default to -1, which the web methods treat as unset. IdRemesa and
        /// IdContainer default to 0.
        /// </summary>
        public class ContainerHelper
        {
            public bool Checked { get; set; }
            public int IdRemesa { get; set; }
            public int IdContainer { get; set; }
            public string Origen { get; set; }
            public int IdPartialShipment { get { return this.idPartialShipment; } set { this.idPartialShipment = value; } }
            public int IdFacturaXPrepedimento { get { return this.idFacturaXPrepedimento; } set { this.idFacturaXPrepedimento = value; } }

            private int idPartialShipment = -1; 
            private int idFacturaXPrepedimento=-1; 
        }

        /// <summary>
        /// Only the names matter here. They are compared with StatusDODA.Code through ToString and
        /// parsed back with Enum.TryParse, so each name must equal a status code exactly; the
        /// numbers are not used in any lookup.
        /// </summary>
        private enum EnumMLStatusValue
        {
            CORRE = 0,
            INCOR = 1,
            GENER = 2,
            DELET = 3,
            MODNS = 4,
            NEWNS = 5,
            NSSAT = 6,
            SENTD = 7
        }
        #endregion
    }
}
