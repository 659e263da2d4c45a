/*
 * Runs the popup form that creates and edits partial shipments, as a purchase when the query
 * string has Compra=1 and as a sale otherwise. Page_Load first checks roles, then shows the form
 * only when a shipment id is in the query string or the user has picked a creation mode. Mode "P"
 * works from a pedimento instead of an invoice. The first request fills the catalogs and any saved
 * shipment through inicializar. Postbacks raised by script carry an event source id: "PageBack"
 * assigns an entry number, and "GetInvoiceForShipment" looks up the pedimentos and remesas behind
 * an invoice. Hidden fields and ViewState keep the ids and the invoice-detail list between
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELTEMEX.SupplyTrack.Clases;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.Tools; 
using SupplyTrack.BLL;
using Microsoft.ApplicationBlocks.Data;
using Resources;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Net.Mail;
using System.Web;
using Newtonsoft.Json;
using SupplyTrack.Objects.ITN;
using SupplyTrack.Enums;
using RestSharp;
using SupplyTrack.DAL;
using DrameTec.Window;

namespace SupplyTrack.WEB.Forms
{
public partial class Pop_PartialShipments : SupplyTrackPage
{
    #region Controles

    protected ScriptManager ScriptManager1;
    protected HiddenField chkHeader;
    protected Label lblTitle;
    protected UpdatePanel udpButtons;
    protected Button btnNew;
    protected Button btnPrint;
    protected Button btnSearch;
    protected Button btnClearFields;
    protected UpdatePanel upCreatedBy;
    protected HtmlTableRow trCreatedBy;
    protected Label lblCreatedBy;
    protected RadioButtonList rblCreatedBy;
    /// <summary>
    /// Holds "N" while no creation mode has been chosen; CreateBy reads it so the form stays hidden
    /// until a mode is picked.
    /// </summary>
    protected HiddenField hdnSelectedRB;
    protected Button btnContinueCB;
    protected UpdatePanel udpForm;
    protected Label lblPartIINumber;
    protected TextBox txtPartIINumber;
    protected Label lblShipmentNumber;
    protected Label lblIdShipmentNumber;
    protected Label lblEntryNumber;
    protected Label lblITN;
    protected TextBox txtEntryNumber;
    protected TextBox txtITNValue;
    protected Button btnSearchEntryNumber;
    protected LinkButton lnkEditEntryNumber;
    protected Label lblITNStatus;
    protected Label lblITNStatusValue;
    protected Label lblTransportInformation;
    protected Label lblPlateNumber;
    protected TextBox txtPlateNumber;
    protected Label lblVehicleModel;
    protected TextBox txtVehicleModel;
    protected RequiredFieldValidator reqtxtVehicleModel;
    protected Label lblSerieNo;
    protected TextBox txtSerieNo;
    protected RequiredFieldValidator reqtxtSerieNo;
    protected Label lblDatosVehiculo;
    protected TextBox txtDatosVehiculo;
    protected Label lblContainers;
    protected Button btnContainers;
    protected Label lblCarrier;
    protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtCarrier;
    protected HiddenField hdfIdTransportista;
    protected HiddenField hdfTransportistaRazonSocial;
    protected HiddenField hdfTransportistaDireccion;
    protected HiddenField hdfTransportistaRFC;
    protected HiddenField hdfTransportistaCurp;
    protected HiddenField hdfTransportistaIdEstado;
    protected HiddenField hdfTransportistaIdCiudad;
    protected HiddenField hdfTransportistaCAAT;
    protected Button btnEditarUbicacionTransportista;
    protected Label lblCorporateName;
    protected Label lblAddressEntityCarrier;
    protected Label lblTransportID;
    protected TextBox txtTransportID;
    protected RegularExpressionValidator revTransportID;
    protected Label lblEntityCarrier;
    protected Label lblInvoiceNumber;
    protected TextBox txtInvoiceNumber;
    protected Button btnV;
    protected Button btnID;
    protected Label lblCountryOrigin;
    protected DropDownList ddlCountryOrigin;
    protected CompareValidator compDdlCountryOrigin;
    protected Label Label1;
    protected TextBox txtBoxComentarios;
    protected Label lbltotalbulks;
    protected TextBox Txttotalbulks;
    protected RegularExpressionValidator RegularExpressionValidatorBulks;
    protected Label lblPedimentos;
    protected TextBox acPedimento;
    protected HiddenField hdfAcIdPedimento;
    /// <summary>
    /// Holds the text of a bool.ToString call, so it is "True" or "False"; IsParteII compares it
    /// case-sensitively.
    /// </summary>
    protected HiddenField hdIsParteII;
    protected Button btnPedimento;
    protected Label lblRemesa;
    protected DropDownList ddlRemesa;
    /// <summary>
    /// Read by IdRemesaSelected. It is set only after the remesa list is loaded and a value is
    /// selected in it.
    /// </summary>
    protected HiddenField hdnIdRemesaSelected;
    protected CompareValidator cvDdlRemesa;
    /// <summary>
    /// Parsed by IdPartialShipment on every access. inicializar sets it from the query string, and
    /// cargarEntrynumber compares it with -1.
    /// </summary>
    protected HiddenField hdnIdPartialShipment;
    protected HiddenField hdnIdPrepedimento;
    /// <summary>
    /// Receives the entry number id carried by a "PageBack" postback before that id is parsed.
    /// </summary>
    protected HiddenField hdnIdEntryNumber;
    protected Label lblError;
    protected Dialog dlgEditarUbicacionTransportista;
    protected Label lblEditTransportistaRazonSocial;
    protected TextBox txtEditTransportistaRazonSocial;
    protected Label lblEditTransportistaDireccion;
    protected TextBox txtEditTransportistaDirecion;
    protected Label lblEditTransportistaRFC;
    protected TextBox txtEditTransportistaRFC;
    protected Label lblEditTransportistaCurp;
    protected TextBox txtEditTransportistaCurp;
    protected Label lblEditTransportistaIdPais;
    protected DropDownList ddlEditTransportistaIdPais;
    protected CompareValidator rfvCountry;
    protected Label lblEditTransportistaIdEstado;
    protected DropDownList ddlEditTransportistaIdEstado;
    protected Label lblEditTransportistaIdCiudad;
    protected DropDownList ddlEditTransportistaIdCiudad;
    protected Label lblEditTransportistaCAAT;
    protected TextBox txtEditTransportistaCAAT;
    protected Button btnAceptar;
    protected UpdatePanel udpMerchandises;
    protected Label lblMerchandise;
    protected Label lblNoMerchandise;
    protected HtmlTableRow Tr1;
    protected GridView grdMerchandise;
    protected UpdateProgress UpdateProgress1;
    protected UpdatePanel UdpBtns;
    protected Button btnApply;
    protected Button btnDelete;
    protected Button btnUSAShipment;
    protected Button btnSendToBroker;
    protected Button btnRequestITN;
    protected Button btnOpenShipment;
    protected Button btnITNLog;
    protected Button btnLiberacionMercancia;
    protected Button btnSentToOPTIMA;
    protected Button btnComplementShipment;
    protected Button btnDescargarXMLITN;
    protected Button btnDescargarXMLRBS;
    protected Button btnEnvioEmailXMLITN;
    protected UpdatePanel UpdContainers;
    protected Dialog dlgContainer;
    protected GridView grdContainers;
    protected Button btnApplyContainer;
    protected HiddenField hdnLstContainers;
    protected UpdatePanel udpSeals;
    protected Dialog dlgSeals;
    protected GridView grdSeals;
    protected Button btnApplySeal;
    protected HiddenField hdnRegistroContenedor;
    protected HiddenField hdnIdContainer;
    protected UpdatePanel UdpSendShipment;
    protected Dialog dlgSendShipment;
    protected Label lblMissigFields;
    protected TextBox txtDatosFaltantes;
    protected Label lblCustomBrokers;
    protected DropDownList ddlCustomBrokers;
    protected CompareValidator CompareValidatorCB;
    protected Button btnAcceptSend;
    protected Button btnCancelSend;
    protected UpdatePanel udpEditEntryNumber;
    protected Dialog dlgEditEntryNumber;
    protected Button btnAcceptEdit;
    protected Button btnCancelEdit;
    protected UpdatePanel UdpITNLog;
    protected Dialog dlgITNLog;
    protected TextBox txtITNLog;
    protected UpdatePanel UdpITNProcess;
    protected Dialog dlgITNProcess;
    protected UpdatePanel udpPrintParteII;
    protected Dialog dlgPrintParteII;
    protected Button btnDlgPrintParteII;
    protected UpdatePanel UdpModulEmbarque;
    protected Dialog dlgConfirmarLiberarMercancia;
    protected Button btnNo;
    protected Button btnYes;
    protected UpdatePanel udpOPTIMA;
    protected Dialog dlgSendToOPTIMA;
    protected Label lblResponse;
    protected Button btnClosedlgSentToOPTIMA;
    protected UpdatePanel updXMLDownload;
    protected Dialog dlgXMLFileIncomplete;
    protected Label lblMissingInfo;
    protected TextBox txtMsg;
    protected Label lblGenerarXML;
    protected Button btnCancelar;
    protected Button btnContinuar;
    protected UpdatePanel udpEnvioEmailXMLITN;
    protected Dialog dlgEnvioEmailXMLITN;
    protected Label lblTipoXML;
    protected RadioButtonList rblTipoXML;
    protected Label lblAssunto;
    protected TextBox txtAsunto;
    protected Label lblEmails;
    protected TextBox txtEmails;
    protected Label lblMensaje;
    protected TextBox txtMensaje;
    protected Label lblEnvioCorreoMsj;
    protected Button btnContinuarEnvioEmailXMLITN;
    protected HiddenField hdnEnvioXMLCorreo;
    protected Button btnClosedlgEnvioEmail;
    protected UpdatePanel udpSelectContainersXMLFile;
    protected Dialog dlgXMLFileContainers;
    protected Label lblSelectContainer;
    protected DropDownList ddlContainerXMLFile;
    protected HiddenField hdnTipoXML;
    protected Button btnContinuaDescargarXMLITN;
    protected Button btnClosedlgXMLFileContainers;
    protected UpdatePanel UpdPedimentos;
    protected Dialog dlgPedimentos;
    protected GridView grdPedimentos;
    protected Button btnAplicarPedimentos;
    protected UpdatePanel UpdShipments;
    protected Dialog dlgShipments;
    protected Label Label5;
    /// <summary>
    /// "0" keeps the shipments dialog hidden on each load; it is set to "1" when several
    /// pedimento/remesa matches must be shown for selection.
    /// </summary>
    protected HiddenField hdnShowDlgShipments;
    protected GridView grdShipments;
    protected SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;

    #endregion

    #region CreateBy
    public String CreateBy
    {
        // Works out the creation mode in two ways. A saved shipment, identified by the query
        // string, gets its mode from PartialShipmentBLL on every read. A new one gets null while
        // the hidden radio state is "N", and the radio list value otherwise. Page_Load reads this
        // property up to twice per request, so a saved shipment is queried each time.
        get
        {
            String strCreateBy = String.Empty;

            if (Request.QueryString["IdPartialShipment"] != null)
            {
                strCreateBy =
                    new SupplyTrack.BLL.PartialShipmentBLL(
                    getLoginInfo())
                    .SelectCreatedByID(
                    int.Parse(Request.QueryString["IdPartialShipment"].ToString()));
            }
            else
            {
                if (hdnSelectedRB.Value == "N")
                {
                    strCreateBy = null;
                }
                else
                {
                    strCreateBy = rblCreatedBy.SelectedValue;
                }
            }

            return strCreateBy;
        }
    }
    #endregion

    public int Status
    {
        get { return status; }
        set { status = value; }
    }

    #region "Propiedades"

    /// <summary>
    /// Identificador del Embarque Parcial
    /// </summary>
    protected int IdPartialShipment
    {
        // int.Parse throws a FormatException when the hidden field is empty or not numeric, so
        // callers need the field to hold a number first.
        get
        {
            return int.Parse(hdnIdPartialShipment.Value);
        }
    }

    /// <summary>
    /// Id the Remesa seleccionada por el cliente
    /// </summary>
    private int IdRemesaSelected
    {
        get
        {
            return int.Parse(hdnIdRemesaSelected.Value);
        }
    }

    /// <summary>
    /// Identifica la operacion de embarque corresponde a 
    /// una operacion de Compra
    /// </summary>
    private Boolean COMPRA
    {
        get
        {
            // True only when Compra is exactly "1"; a missing Compra or any other value selects
            // the sale/export behaviour everywhere in the page.
            return (Request.QueryString["Compra"] != null &&
                    Request.QueryString["Compra"].ToString() == "1");
        }
    }

    /// <summary>
    /// URL
    /// </summary>
    public string URLGetListPedimentos
    {
        get
        {
            // A new WebService helper is created on every read to build the URL for the
            // GetListPedimentos service.
            WebService wsItemCodeHelper = new WebService();
            return wsItemCodeHelper.URLWS(WService.GetListPedimentos);
        }
    }

    /// <summary>
    /// IdCompany
    /// </summary>
    public string IdCompany
    {
        get
        {
            return getLoginInfo().IdCompany.ToString();
        }
    }

    /// <summary>
    /// TipoOperacion
    /// </summary>
    public string TipoOperacion
    {
        // Maps the operation to "1" for a purchase and "2" for anything else.
        get { return COMPRA ? "1" : "2"; }
    }

    protected Boolean IsParteII
    {
        get
        {
            // Only the exact text "True" counts as true. Any other value, including an empty one,
            // gives false.
            if (!string.IsNullOrEmpty(hdIsParteII.Value) && hdIsParteII.Value == "True")
                return true;
            else
                return false;
        }
    }

    protected List<PartialShipmentDetail> LstInvoiceDetailsAvailablesToShip
    {
        get
        {
            // Kept in ViewState so the list survives postbacks, which means its element type must
            // be serializable. It returns null until something assigns it.
            return (List<PartialShipmentDetail>)ViewState["LstInvoiceDetailsAvailablesToShip"];
        }
        set
        {
            ViewState["LstInvoiceDetailsAvailablesToShip"] = value;
        }
    }
    #endregion

    #region Page events

    protected override void OnPreInit(EventArgs e)
    {
        // The master page can only be switched in PreInit. A request carrying IdPrepedimento gets
        // the popup master instead of the one declared in the markup.
        if (Request.QueryString["IdPrepedimento"] != null)
            MasterPageFile = "~/web/masters/pop_MasterDefault.Master";
        base.OnPreInit(e);
    }

    /// <summary>
    /// Init
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
    }
    #endregion

    #region Page_Load

    /// <summary>
    /// Inicializa la página
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // The security object is built straight from the session login, while the shipment BLL
        // uses getLoginInfo(); both serve the whole request.
        SupplyTrack.BLL.SecurityBLL objSecBll =
                new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
        SupplyTrack.BLL.PartialShipmentBLL objPSBll =
            new SupplyTrack.BLL.PartialShipmentBLL(getLoginInfo());

        // Hides the shipments dialog on every load unless an earlier step flagged it as open.
        if (hdnShowDlgShipments.Value == "0") dlgShipments.VisibleOnLoad = false;

        // Purchases and sales require different roles. Response.Redirect with its default
        // end-response behaviour stops the request, so nothing below runs for a user without the
        // role.
        if (COMPRA)
        {
            if (!objSecBll.IsInRole("1649"))
            {
                Response.Redirect("~/formas/noacceso.aspx");
            }
        }
        else
        {
            if (!objSecBll.IsInRole("1648"))
            {
                Response.Redirect("~/formas/noacceso.aspx");
            }
        }

        // With no saved shipment and no mode chosen, only the creation-mode selector is shown.
        if (Request.QueryString["IdPartialShipment"] == null && CreateBy == null)
        {
            udpButtons.Visible = false;
            udpForm.Visible = false;
            UdpBtns.Visible = false;
        }
        else
        {
            // Once a mode is known the selector row is hidden and the form panels are shown and
            // refreshed.
            trCreatedBy.Visible = false;

            udpButtons.Visible = true;
            udpButtons.Update();

            udpForm.Visible = true;
            udpForm.Update();

            UdpBtns.Visible = true;

            #region Lógica de Pedimentos
            // Pedimento mode hides the invoice search controls, because the merchandise comes from
            // the pedimento.
            if (CreateBy == "P")
            {
                lblInvoiceNumber.Visible = false;
                txtInvoiceNumber.Visible = false;
                btnV.Visible = false;
                btnID.Visible = false;

                if (Request.QueryString["IdPartialShipment"] != null)
                {
                    Int32 idPartialShipment = int.Parse(Request.QueryString["IdPartialShipment"].ToString());

                    SupplyTrack.BLL.PartialShipmentDetailBLL partialShipmentDetailBLL =
                                                new SupplyTrack.BLL.PartialShipmentDetailBLL(getLoginInfo());


                    // For a saved shipment, the detail row gives back the pedimento and remesa it
                    // was created from. The pedimento box is locked so the link cannot change.
                    PartialShipmentDetail partialShipmentDetail =
                                partialShipmentDetailBLL.GetIdPrepedimentoIdRemesaByIdPartialShipment(idPartialShipment);

                    if (partialShipmentDetail != null)
                    {
                        var objPedBLL = new SupplyTrack.BLL.PedimentoBLL(getLoginInfo());
                        hdIsParteII.Value = objPedBLL.IsPedimentoParteII(partialShipmentDetail.IdPrepedimento).ToString();
                        hdfAcIdPedimento.Value = partialShipmentDetail.IdPrepedimento.ToString();
                        acPedimento.Text = partialShipmentDetail.NumeroPedimento;
                        acPedimento.Enabled = false;
                        // An IdRemesa above zero means the shipment came from a remesa.
                        // LoadDDLRemesa must fill the list before SelectedValue is set, because
                        // the setter rejects a value that is not among the items.
                        if (partialShipmentDetail.IdRemesa > 0)
                        {
                            lblRemesa.Visible = true;
                            ddlRemesa.Visible = true;
                            cvDdlRemesa.Visible = true;
                            LoadDDLRemesa();
                            ddlRemesa.SelectedValue = partialShipmentDetail.IdRemesa.ToString();
                            // Copies the selection into the hidden field that IdRemesaSelected
                            // parses on later requests.
                            hdnIdRemesaSelected.Value = ddlRemesa.SelectedValue;
                            ddlRemesa.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                // Every mode other than "P" (invoice based) hides the pedimento controls.
                lblPedimentos.Visible = false;
                acPedimento.Visible = false;
                btnPedimento.Visible = false;
            }
            #endregion


            #region Logica de Invoices
            //Información de Invoces Disponibles para Compras y Ventas Merchandise
            if (!IsPostBack)
            {
                inicializar();
            }
            else
            {
                // Makes the page render the __doPostBack script and the event target/argument
                // fields that the client-side calls rely on.
                Page.ClientScript.GetPostBackEventReference(this, string.Empty);
                var sourceControlID = Request[postEventSourceID] == null ?
                                      string.Empty : Request[postEventSourceID];

                // A "PageBack" postback carries the chosen entry number id in its event argument.
                if (sourceControlID == "PageBack")
                {
                    cargarEntrynumber();
                }

                if ("GetInvoiceForShipment" == sourceControlID)
                {
                    // The argument is pipe-separated and its first element is the invoice id; for
                    // "125|x" the id is 125. Split always returns at least one element, so
                    // TryParse is the real guard against non-numeric text.
                    String[] argumentArray = Request.Params[postEventArgumentID].ToString().Trim().Split('|');

                    if (argumentArray.Length > 0)
                    {
                        int idInvoice;
                        if (int.TryParse(argumentArray[0], out idInvoice))
                        {
                            IList<PartialShipment> lstPedimentosRemesas = objPSBll.SelectPedimentoRemesaByInvoice(idInvoice);
                            // Exactly one pedimento/remesa behind the invoice switches the form to
                            // pedimento mode automatically and fills it from that single match.
                            if (lstPedimentosRemesas.Count == 1)
                            {
                                //Seleccionamos Pedimentos
                                rblCreatedBy.SelectedValue = "P";
                                hdnSelectedRB.Value = rblCreatedBy.SelectedValue;
                                hdfAcIdPedimento.Value = lstPedimentosRemesas[0].IdPrepedimento.ToString();
                                // The display text joins number, aduana, patente and clave with "
                                // / ", for example "A / B / C / D".
                                acPedimento.Text =
                                     lstPedimentosRemesas[0].NumeroPedimento + " / " + 
                                     lstPedimentosRemesas[0].AduanaDespacho + " / " + 
                                     lstPedimentosRemesas[0].Patente + " / " + 
                                     lstPedimentosRemesas[0].ClavePedimento;

                                var objPedBLL = new SupplyTrack.BLL.PedimentoBLL(getLoginInfo());
                                Pedimento objPedimento = objPedBLL.Select(lstPedimentosRemesas[0].IdPrepedimento);
                                hdIsParteII.Value = objPedBLL.IsPedimentoParteII(lstPedimentosRemesas[0].IdPrepedimento).ToString();


                                lblPedimentos.Visible = true;
                                acPedimento.Visible = true;
                                acPedimento.Enabled = false;
                                btnPedimento.Visible = true;
                                lblInvoiceNumber.Visible = false;
                                txtInvoiceNumber.Visible = false;
                                btnV.Visible = false;
                                btnID.Visible = false;

                                // A consolidated pedimento needs its remesa shown and fixed before
                                // the merchandise grid is loaded. A plain one hides the remesa
                                // controls.
                                if (objPedimento.Consolidated)
                                {
                                    //Show DDL de Pedimentos y Seleccionamos Remesa
                                    lblRemesa.Visible = true;
                                    ddlRemesa.Visible = true;
                                    cvDdlRemesa.Visible = true;
                                    LoadDDLRemesa();
                                    ddlRemesa.SelectedValue = lstPedimentosRemesas[0].IdRemesa.ToString();
                                    hdnIdRemesaSelected.Value = ddlRemesa.SelectedValue;
                                    ddlRemesa.Enabled = false;
                                    loadGridMerchandises();
                                }
                                else
                                {
                                    lblRemesa.Visible = false;
                                    ddlRemesa.Visible = false;
                                    cvDdlRemesa.Visible = false;
                                    loadGridMerchandises();
                                    udpMerchandises.Update();
                                    
                                    // When a carrier has already been chosen (an id that is not
                                    // empty and not "0"), the shipment is applied immediately
                                    // through the Apply handler, called with a null sender.
                                    if(!txtCarrier.valueID.Equals(String.Empty) && txtCarrier.valueID != "0")
                                    {
                                     btnApply_OnClick(null, new EventArgs());   
                                    }
                                }
                            }
                            else if (lstPedimentosRemesas.Count > 1)
                            {
                                // Several matches are listed in the shipments dialog for the user
                                // to choose from. The flag "1" stops the top of Page_Load from
                                // hiding that dialog on the next request.
                                grdShipments.DataSource = lstPedimentosRemesas;
                                grdShipments.DataBind();
                                dlgShipments.VisibleOnLoad = true;
                                hdnShowDlgShipments.Value = "1";
                                UpdShipments.Update();
                                
                            }
                            else
                            {
                                // No pedimento behind the invoice: the available invoice details
                                // are loaded and shown directly.
                                GetInvoiceDetailsAvailablesToShip(idInvoice);
                                loadGridMerchandises();
                            }
                        }
                    }
                    // After an invoice postback the container and seal dialogs must not reopen.
                    dlgContainer.VisibleOnLoad = false;
                    dlgSeals.VisibleOnLoad = false;
                }
                switch (Request.Params[postEventSourceID])
                {
                    // A "closeDlgCongelados" postback closes the carrier location dialog.
                    case "closeDlgCongelados":
                        dlgEditarUbicacionTransportista.VisibleOnLoad = false;
                        break;
                    default:
                        break;
                }
            }
            #endregion

            #region Manejo de Eventos de Panels

            // Purchases and sales check separate roles for the same buttons. Because &&
            // short-circuits, IdPartialShipment is parsed only for users who hold the release
            // role.
            if (COMPRA)
            {
                if (objSecBll.IsInRole("1667") && objPSBll.IsShipmentRelatedToAPedimento(IdPartialShipment))
                {
                    btnLiberacionMercancia.Visible = true;
                }
                if (objSecBll.IsInRole("1691"))
                {
                    btnSentToOPTIMA.Enabled = true;
                }
                if (objSecBll.IsInRole("1714"))
                {
                    btnComplementShipment.Enabled = true;
                }
                if (objSecBll.IsInRole("1716"))
                {
                    btnDescargarXMLITN.Enabled = true;
                }
                if (objSecBll.IsInRole("1718"))
                {
                    btnDescargarXMLRBS.Enabled = true;
                }
                if (objSecBll.IsInRole("1724"))
                {
                    btnEnvioEmailXMLITN.Enabled = true;
                }
            }
            else
            {
                if (objSecBll.IsInRole("1684") && objPSBll.IsShipmentRelatedToAPedimento(IdPartialShipment))
                {
                    btnLiberacionMercancia.Visible = true;
                }
                if (objSecBll.IsInRole("1692"))
                {
                    btnSentToOPTIMA.Enabled = true;
                }
                if (objSecBll.IsInRole("1715"))
                {
                    btnComplementShipment.Enabled = true;
                }
                if (objSecBll.IsInRole("1717"))
                {
                    btnDescargarXMLITN.Enabled = true;
                }
                if (objSecBll.IsInRole("1719"))
                {
                    btnDescargarXMLRBS.Enabled = true;
                }
                if (objSecBll.IsInRole("1723"))
                {
                    btnEnvioEmailXMLITN.Enabled = true;
                }
            }
            #endregion

            // Runs last, so a shipment whose merchandise has been released has its fields locked
            // whatever the earlier steps enabled. This call parses IdPartialShipment on every
            // request that reaches it.
            if (objPSBll.IsShipmentModulated(IdPartialShipment)) BloquearCamposMercanciaLiberada();
        }
    }
    #endregion

    /// <summary>
    /// Obtiene el Número de entrada para la operación 
    /// </summary>
    public void cargarEntrynumber()
    {
        try
        {
            // The event argument is the entry number id. An empty or non-numeric value fails at
            // int.Parse and ends in the empty catch, so the method returns quietly and keeps
            // whatever controls it had already changed.
            String a = Request[postEventArgumentID] == null ? string.Empty : Request[postEventArgumentID];
            hdnIdEntryNumber.Value = a;

            var loginInfo = getLoginInfo();
            EntryNumberBLL entryNumberBLL =
                new EntryNumberBLL(loginInfo);
            SupplyTrack.Objects.clsEntryNumber entryNumber = entryNumberBLL.Select(int.Parse(a));
            txtEntryNumber.Text = entryNumber.EntryNumber;

            txtEntryNumber.Enabled = false;

            int newIdEntryNumber = int.Parse(hdnIdEntryNumber.Value);

            // An id of -1 means no saved shipment, so the entry number is only shown and nothing
            // is stored.
            if (IdPartialShipment != -1)
            {
                var partialShipmentBLL = new PartialShipmentBLL(loginInfo);
                var partialShipment = new PartialShipment();
                partialShipment = partialShipmentBLL.Select(IdPartialShipment);
                // The entry is swapped only when it differs from the current one and is unused.
                // Example: a shipment holding 10 picks unused 12, so 10 is freed, the shipment is
                // saved with 12, and 12 is marked used. Picking 10 again, or an entry already
                // used, shows ErrorEntry instead.
                if (partialShipment.IdEntryNumber != newIdEntryNumber && !entryNumber.Used)
                {
                    updateUsedEntryNumber(partialShipment.IdEntryNumber, false);
                    partialShipment.IdEntryNumber = newIdEntryNumber;
                    partialShipmentBLL.Update(partialShipment);
                    updateUsedEntryNumber(newIdEntryNumber, true);
                }
                else
                {
                    // On rejection the box is cleared and reopened, and the search button comes
                    // back so another entry can be chosen.
                    lblError.Text = Resources.SupplyTrack.ErrorEntry;
                    txtEntryNumber.Text = "";
                    txtEntryNumber.Enabled = true;
                    actualizarEstatus();
                    lnkEditEntryNumber.Visible = false;

                    btnSearchEntryNumber.Visible = true;
                    btnSearchEntryNumber.Enabled = true;
                }
            }
            // The status is refreshed on both paths, after any change to the entry number.
            actualizarEstatus();
        }
        catch
        {
            ;
        }
    }
    
    public void inicializar()
    {
        // Arriving from a prepedimento hides the clear button, because UpdateForm refills the form
        // from that prepedimento.
        if (Request.QueryString["IdPrepedimento"] != null)
        {
            btnClearFields.Visible = false;
            hdnIdPrepedimento.Value = Request.QueryString["IdPrepedimento"].ToString();
            UpdateForm();
        }

        // New and Search navigate in the browser and return false, so no postback happens. The
        // purchase flag carries over: a purchase gets
        // "Pop_PartialShipments.aspx?Nuevo=1&Compra=1".
        btnNew.OnClientClick = "window.location = 'Pop_PartialShipments.aspx?Nuevo=1" +
                                (COMPRA ? "&Compra=1" : string.Empty) + "'; return false;";

        // Here Compra is the first query parameter, so it starts with "?" instead of "&".
        btnSearch.OnClientClick = "window.location = 'Pag_SearchShipment.aspx" +
                                  (COMPRA ? "?Compra=1" : string.Empty) + "'; return false;";

        LoadDropDownCountryOrigin("-1");

        DataView dvEstado;
        string strConnectionString = ApplicationSettings.ConnectionString;
        // Countries come from the catalog in the session culture, sorted by name. Each following
        // list (states, then cities) is filled from the previous list's selected value, so this
        // order of calls matters. A missing culture in Session makes ToString throw.
        dvEstado = clsCatalogos.ConsultaCatalogo(strConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
        dvEstado.Sort = " nombre asc ";
        LlenarCombo(ddlEditTransportistaIdPais, dvEstado, "Nombre", "IdCatalogo", true);
        LlenarComboEstado(int.Parse(ddlEditTransportistaIdPais.SelectedValue), -1);
        LlenarComboCiudad(int.Parse(ddlEditTransportistaIdEstado.SelectedValue), -1);

        LoadTableContainers();

        LoadDropDownTrasportDlg();

        LoadTableSalesXContainer();

        // Permissions are evaluated against the carrier text currently in the autocomplete box.
        bPermisoCongelados(txtCarrier.Text);

        // A new shipment shows the "New" status, and only saved shipments get the delete button.
        if (Request.QueryString["IdPartialShipment"] == null)
        {
            lblITNStatusValue.Text = Resources.SupplyTrack.New;
            btnDelete.Visible = false;
        }
        else
        {
            btnDelete.Visible = true;
        }

        // A purchase shows the ITN box in place of the entry number box and its search button; a
        // sale does the reverse.
        if (COMPRA)
        {
            lblTitle.Text = Resources.SupplyTrack.ImportShipments;
            lblEntryNumber.Visible = false;
            lblITN.Visible = true;
            txtEntryNumber.Visible = false;
            btnSearchEntryNumber.Visible = false;
            txtITNValue.Visible = true;
        }
        else
        {
            lblTitle.Text = Resources.SupplyTrack.ExportShipments;
            lblEntryNumber.Visible = true;
            lblITN.Visible = false;
            txtEntryNumber.Visible = true;
            btnSearchEntryNumber.Visible = true;
            txtITNValue.Visible = false;
        }

        if (Request.QueryString["IdPartialShipment"] != null)
        {
            int result;

            // A non-numeric IdPartialShipment skips loading entirely. The hidden field then keeps
            // its markup value and the title id stays blank.
            if (int.TryParse(Request.QueryString["IdPartialShipment"], out result))
            {
                hdnIdPartialShipment.Value = result.ToString();
                lblIdShipmentNumber.Text = result.ToString();

                SupplyTrack.BLL.PartialShipmentBLL partialShipmentBLL =
                                            new SupplyTrack.BLL.PartialShipmentBLL(getLoginInfo());

                SupplyTrack.Objects.PartialShipment partialShipment =
                                         new SupplyTrack.Objects.PartialShipment();

                // The shipment is fetched once here and passed on to fill the form controls.
                partialShipment = partialShipmentBLL.Select(result);

                actualizarEstatus();
                CargarControlesFormualrio(partialShipment);
                
                // These buttons appear only for a saved shipment. Whether they are enabled is
                // decided by the role checks in Page_Load.
                btnComplementShipment.Visible = true;
                btnDescargarXMLITN.Visible = true;
                btnDescargarXMLRBS.Visible = true;
                btnEnvioEmailXMLITN.Visible = true;
            }

        }
        // Runs for both new and saved shipments, after any shipment data has been loaded.
        LoadControlesEmailXML();
    }
    
    
    #region Clearfields
    
    protected void btnClearFields_Click(object sender, EventArgs e)
    {
        // Clears the controls first, then empties the ViewState list through the same list
        // reference, so later requests see an empty list rather than null.
        LimpiarControles();
        if (LstInvoiceDetailsAvailablesToShip != null)
        {
            LstInvoiceDetailsAvailablesToShip.Clear();
        }
        // Request[] also searches form fields, cookies and server variables. If a prepedimento is
        // present, the form is refilled from it instead of being left empty.
        if (!String.IsNullOrEmpty(Request["IdPrepedimento"])) 
        {
            UpdateForm();
        }
        else
        {
            // Without a prepedimento the merchandise grid is unbound, its labels hidden, and the
            // container and seal grids emptied.
            grdMerchandise.DataSource = null;
            grdMerchandise.DataBind();
            lblNoMerchandise.Visible = false;
            lblMerchandise.Visible = false;

            BorrarDatosGridContainersGridSeals();
        }
    }
    
    #endregion
}
}
