/*
 * Records the merchandise received for one shipment: an equipment and an invoice are chosen,
 * invoice quantities are assigned to a port entry detail, and the detail is inserted or updated,
 * creating the port entry header when none exists. Page_Load rebuilds the attachment checklist,
 * button states and the grid chosen by Ventana on every request. The invoice flow runs from
 * ddlInvoices_SelectedIndexChanged through btnContinueSubdivision_Click and
 * btnApplyItemsMerch_Click to btnApplyMerchandise_Click, whose InsertaPED or ActualizaPED write
 * InvoiceSubdivisionTrafico rows. Ids cross postbacks in ViewState and hidden fields, and
 * quantities also in static dictionaries shared by all requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using Brimelor.Shared.Enums;

using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SupplyTrack.BLL;
using SupplyTrack.DAL;

using SupplyTrack.Objects;

using SupplyTrack.Tools;
using SupplyTrack.WSCatalogos;
using SupplyTrack.WSNotificationsEngine;

using DrameTec.Window;
using SupplyTrack.Iteraction;
using BrimelorReportGenerator.BLL;
using SupplyTrack.Events;
using System.Web.Services;
using SupplyTrack.WSCatalogsProvider;

namespace SupplyTrack.WEB.Controls
{
    public partial class ShipmentTraficoMerchandise : System.Web.UI.UserControl
    {
        #region Properties
        /// <summary>
        /// Static, so one flag is shared by every instance and request in the application domain.
        /// LlenarInfoPortEntry sets it to true just before invoking
        /// ddlInvoices_SelectedIndexChanged, which then loads the saved invoice data through
        /// CargarInfoFactura and resets the flag, instead of opening the subdivision dialog.
        /// </summary>
        public static bool CargarInfo = false;

        /// <summary>
        /// Created on each Page_Load from the resource base name held in the AppStrings application
        /// setting, looked up in the executing assembly.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Invoice detail id mapped to the quantity to assign to a port entry detail. Static, so a
        /// single dictionary serves all users; handlers replace it with a new instance before
        /// filling it. Filled by btnContinueSubdivision_Click, btnApplyItemsMerch_Click,
        /// CargarInfoFactura and btnApplyDividir_Click, and read by InsertaPED, ActualizaPED and
        /// btnApplyDividir_Click.
        /// </summary>
        public static Dictionary<int, decimal> DetallesXFacturaXAgregar = new Dictionary<int, decimal>();

        /// <summary>
        /// Invoice detail ids whose subdivision rows are to be deleted from a port entry detail;
        /// every value stored is 0 and only the keys are read. Null until a handler first assigns
        /// it.
        /// </summary>
        public static Dictionary<int, decimal> DetallesXFacturaXEliminar;

        public string URLWSInfoEquipment
        {
            get { return "../../Reportes/Autocomplete/Entradas.asmx/InfoEquipment"; }
        }

        /// <summary>
        /// Absolute address built by appending the service path to ApplicationSettings.SiteAddress.
        /// </summary>
        public string URLService
        {
            get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/SendChilds"; }
        }

        /// <summary>
        /// Kept in ViewState so the id survives postbacks; returns -1 until set, and the code
        /// treats any value that is not positive as no shipment, so the apply button is disabled
        /// and the invoice and equipment queries receive -1.
        /// </summary>
        public int IdShipmentTrafico
        {
            get
            {
                if (ViewState["IdShipmentTrafico"] != null)
                    return (int)ViewState["IdShipmentTrafico"];
                else
                    return -1;
            }
            set
            {
                ViewState["IdShipmentTrafico"] = value;
            }
        }

        /// <summary>
        /// Unboxed directly, so reading it before it has been set throws; LlenarDDLUbicacones reads
        /// it, so it has to be assigned before the dropdowns are filled.
        /// </summary>
        public int IdLocation
        {
            get
            {
                return (int)ViewState["IdLocation"];
            }
            set
            {
                ViewState["IdLocation"] = value;
            }
        }

        /// <summary>
        /// Copied to hdnOperationType on first load; btnGestionEntrada_Click turns "I" into
        /// OperationType=1 in the popup address and any other value into 2, and
        /// btnApplyMerchandise_Click passes it unchanged in its redirect.
        /// </summary>
        public string OperationType
        {
            get
            {
                return (string)ViewState["OperationType"];
            }
            set
            {
                ViewState["OperationType"] = value;
            }
        }

        /// <summary>
        /// Mode switch: "Shipment" shows the header section and fills grdMerchandise, anything else
        /// hides the header and fills grdEntrada; btnApplyMerchandise_Click acts only on the values
        /// "PortEntry" and "Shipment".
        /// </summary>
        public string Ventana
        {
            get
            {
                return (string)ViewState["Ventana"];
            }
            set
            {
                ViewState["Ventana"] = value;
            }
        }

        /// <summary>
        /// Stored in a hidden field rather than ViewState, so the value travels with the form post;
        /// int.Parse throws when the field is empty, so read it only after the field holds a
        /// number.
        /// </summary>
        public int IdPortEntry
        {
            get
            {
                return int.Parse(hdnIdPortEntry.Value);
            }
            set
            {
                hdnIdPortEntry.Value = value.ToString();
            }
        }

        /// <summary>
        /// Not persisted; each request starts it as false and checkInvoices recomputes it from the
        /// hasEmptyInvoices ViewState entry written by the grid fill methods.
        /// </summary>
        public bool emptyInvoices {
            get;
            set;
        }

        /// <summary>
        /// Filled by IniciarMsg from the message web service; stays null when that call fails.
        /// </summary>
        protected IList<WSConsultMessagesForMLD.MessageMLD> Messages { get; set; }

        /// <summary>
        /// Base address ending in a slash, to which a web method name is appended.
        /// </summary>
        public string URLWShipmentTraficValidation
        {
            get { return ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/"; }
        }

        /// <summary>
        /// This and the following string properties read and write hidden fields directly, so their
        /// values travel with each post; GenerarEntrada and LlenarHiddensParaCompararInfo fill them
        /// from the header inputs.
        /// </summary>
        public string FechaLlegadaMercancia
        {
            get { return hdnArrivalDate.Value; }
            set { hdnArrivalDate.Value = value; }
        }

        public string Discrepancia
        {
            get { return hdnDiscrepancy.Value; }
            set { hdnDiscrepancy.Value = value; }
        }

        public string DescripcionMaterial
        {
            get { return hdnMatDescription.Value; }
            set { hdnMatDescription.Value = value; }
        }

        public string Referencia
        {
            get { return hdnReference.Value; }
            set { hdnReference.Value = value; }
        }

        public string ComentariosGenerales
        {
            get { return hdnGeneralDesc.Value; }
            set { hdnGeneralDesc.Value = value; }
        }

        public string CreatedBy
        {
            get { return hdnCreatedBy.Value; }
            set { hdnCreatedBy.Value = value; }
        }

        /// <summary>
        /// Refreshed from SelectNumDetallesByIdShipmentTrafico after each insert, split and delete,
        /// so it follows the count stored for the shipment.
        /// </summary>
        public string NumDetalles
        {
            get { return hdnNumDetalles.Value; }
            set { hdnNumDetalles.Value = value; }
        }

        /// <summary>
        /// Only the value "pop" has an effect here: Page_Load then sets hdnIsPop to "1".
        /// </summary>
        public string MasterType
        {
            get { return hdnTipoPop.Value; }
            set { hdnTipoPop.Value = value; }
        }

        /// <summary>
        /// Builds a new SecurityBLL and checks role "1788" on every read, so each use is a fresh
        /// role query. The data-changing handlers that test it return at once when it is false, and
        /// Page_Load and grdMerchandise_OnRowDataBound disable the matching buttons.
        /// </summary>
        public bool pAplicar
        {
            get
            {
                BLL.SecurityBLL accessSecurity = new BLL.SecurityBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
                return accessSecurity.IsInRole("1788");
            }
        }

        #endregion

        #region Events

            /// <summary>
            /// Runs on every request, full or asynchronous, before any button or grid handler: it
            /// registers postback controls, recomputes the notification and audit buttons, does the
            /// first-load setup, rebuilds the attachment checklist while keeping the user's checks,
            /// and reacts to custom event targets raised by client script.
            /// </summary>
            protected void Page_Load(object sender, EventArgs e)
            {
                LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                ScriptManager manager = ScriptManager.GetCurrent(this.Page);
                // btnGestionEntrada triggers a full postback while the three dialog buttons post
                // back asynchronously through the ScriptManager.
                manager.RegisterPostBackControl(this.btnGestionEntrada);

                manager.RegisterAsyncPostBackControl(this.btnApplyDividir);
                manager.RegisterAsyncPostBackControl(this.btnContinueSubdivision);
                manager.RegisterAsyncPostBackControl(this.btnAceptarEnvioEmail);

                // Hidden by default on each load; grdMerchandise_RowCommand runs later in the same
                // request and reopens it for the view-text commands.
                dlgMostrarTexto.VisibleOnLoad = false;

                // Uses the hasEmptyInvoices flag left in ViewState by the previous grid fill,
                // since the grid for this request has not been bound yet; on a first load the
                // entry is absent and the flag stays false.
                checkInvoices();

                // Any failure inside IniciarMsg is swallowed, so the page still loads when the
                // message service cannot be reached.
                IniciarMsg(this.IdShipmentTrafico);

                PortEntryBLL portEntryBLL = new PortEntryBLL(iLogin);
                // A positive id means a port entry header exists for the shipment; it is kept in
                // hdnIdDocumentReference and later used as the POE document id for attachments and
                // email.
                int existsId = portEntryBLL.ExistsPortEntryByShipmentTrafico(this.IdShipmentTrafico);
                hdnIdDocumentReference.Value = existsId.ToString();
                // Whatever checkInvoices just set for btnSendNotification is replaced here: the
                // button ends up enabled exactly when a header exists.
                btnSendNotification.Enabled = false;

                if (existsId > 0)
                {
                    btnSendNotification.Enabled = true;
                    btnContinuarEnvioEmailXMLITN.Enabled = true;
                }

            // First-load setup only; on postbacks these values come back from ViewState and hidden
            // fields.
            if (!this.Page.IsPostBack)
            {
                this.divSubdivison.Visible = false;

                /*Opciones de visualización de imágenes*/

                CtrlVisorImagenesMat.properties(-1, "PED", "", false, 400, 130, "galleryLeft");

                // Both image viewers start with document id -1 and the image buttons hidden;
                // LlenarInfoPortEntry points them at a detail once one is selected, and
                // LimpiarCampos resets them.
                CtrlVisorImagenesEqu.properties(-1, "PEE", "", false, 400, 130, "galleryLeft");

                this.btnImagenMercancia.Attributes.Remove("onclick");
                this.btnImagenMercancia.Visible = false;
                this.imgCompartirMercancia.Visible = false;
                this.btnImagenEquipo.Attributes.Remove("onclick");
                this.btnImagenEquipo.Visible = false;
                this.imgCompartirEquipo.Visible = false;
                /*End*/

                hdnIdST.Value = this.IdShipmentTrafico.ToString();
                // The shipment id was also stored in hdnIdST just before, which AdjuntarPDFPOE
                // reads on later posts.
                this.NumDetalles = new PortEntryBLL(LoginInfo.CurrentLoginInfo).SelectNumDetallesByIdShipmentTrafico(IdShipmentTrafico).ToString();
                hdnOperationType.Value = this.OperationType;

                // The header is looked up only when the hidden id is still empty; when none exists
                // the field stays empty, which btnApplyMerchandise_Click and
                // btnGestionEntrada_Click read as no header yet.
                if (string.IsNullOrEmpty(hdnIdPortEntry.Value))
                {
                    int idExists = portEntryBLL.ExistsPortEntryByShipmentTrafico(int.Parse(hdnIdST.Value));
                    if (idExists > 0)
                        hdnIdPortEntry.Value = idExists.ToString();
                }

                if (this.MasterType == "pop")
                {
                    hdnIsPop.Value = "1";
                }

                hdnVentana.Value = this.Ventana;

                // Must follow the hdnIdPortEntry lookup above, because LlenarDatosEncabezado loads
                // the header by that hidden id.
                LlenarDatosEncabezado(this.Ventana);
                if (this.Ventana == "Shipment")
                    this.LlenarGridMerchandise();
                else
                    this.LlenarGridEntrada();                				

                // Binds grdTick once per first load; see BindDummyItem.
                this.BindDummyItem();

                // The subject starts as the localized PortEntry text followed by the shipment's
                // tracking number, and EnviarCorreoNotificacion takes it from this box.
                if (this.IdShipmentTrafico > 0)
                    this.txtAsunto.Text = Resources.SupplyTrack.PortEntry + " " + new ShipmentTraficoBLL(iLogin).SelectShipmentByID(this.IdShipmentTrafico).TrackingNumber;
            }

            // The security block at the end of this method can disable the button again for users
            // without the role.
            if (this.IdShipmentTrafico > 0)
                btnApplyMerchandise.Enabled = true;
            else
                btnApplyMerchandise.Enabled = false;

            // Captures the checked attachment types before chkAdjuntos is rebound below, since
            // DataBind replaces the items and would drop the user's choices.
            List<int> sel = new List<int>();
            int i = 0;
            for (; i < chkAdjuntos.Items.Count; i++)
            {
                if (chkAdjuntos.Items[i].Selected)
                {
                    sel.Add(int.Parse(chkAdjuntos.Items[i].Value));
                }
            }

            /*Marcar todos los obligatorios sin configuracion*/
            AttachmentTypeFinder atfinder = new AttachmentTypeFinder();
            // Attachment types marked mandatory for the document codes POE, PED and PEE, in the
            // user's culture.
            AttachmentTypeBLL bll = new AttachmentTypeBLL(iLogin);
            IList<AttachmentType> mandatory = new List<AttachmentType>();
            IList<AttachmentType> settingpoe = new List<AttachmentType>();
            atfinder.Culture = iLogin.Culture;
            atfinder.DocCode = "POE,PED,PEE";
            mandatory = bll.GetMandatoryDocumentAttachmentsDocs(atfinder);

            PortEntryDetailBLL pedbll = new PortEntryDetailBLL(iLogin);
            IList<PortEntryDetail> detalles = new List<PortEntryDetail>();
            AttachedFileFinder finder = new AttachedFileFinder();
            AttachedFileBLL attachBLL = new AttachedFileBLL(iLogin);
            IList<Objects.AttachedFile> data = new List<Objects.AttachedFile>();
            IList<Objects.AttachedFile> data2 = new List<Objects.AttachedFile>();
            IList<ATEmail> detail = new List<ATEmail>();
            // Builds the list of documents whose files are considered: the header (POE) plus the
            // PEE and PED documents of each detail of that header. hdnIdDocumentReference was set
            // from existsId earlier in this same load, so it always parses.
            detail.Add(new ATEmail { docType = "POE", Id = int.Parse(hdnIdDocumentReference.Value) });
            PortEntryDetail ped = new PortEntryDetail();
            ped.IdPortEntry = int.Parse(hdnIdDocumentReference.Value);
            detalles = pedbll.SelectPortEntryDetailByIdHeader(ped);

            foreach (PortEntryDetail item in detalles)
            {
                detail.Add(new ATEmail { docType = "PEE", Id = item.idPortEntryDetail });
                detail.Add(new ATEmail { docType = "PED", Id = item.idPortEntryDetail });
            }

            // For each document, the document type is resolved by code and culture and its
            // attached files are appended to data.
            foreach (ATEmail item in detail)
            {
                DocumentTypeBLL dtbll = new DocumentTypeBLL(iLogin);
                MLDDocumentType doctype = new MLDDocumentType();
                doctype.Code = item.docType;
                doctype.Culture = iLogin.Culture;
                doctype = dtbll.SelectDocumentType(doctype);
                if (doctype != null)
                {
                    finder.IdDocumentType = doctype.IdDocumentType;
                }

                finder.DocumentID = item.Id;
                finder.Culture = iLogin.Culture;
                DocumentGeneralType doctypegeneral = Document.GetEnum(item.docType);
                finder.DocumentType = doctypegeneral;
                finder.documentType_String = item.docType;
                data2 = attachBLL.SelectAttachedFilesDocument(finder);
                foreach (Objects.AttachedFile item2 in data2)
                {
                    data.Add(item2);
                }
            }

            // Distinct attachment type ids among the collected files.
            IList<int> attached = new List<int>();
            foreach (Objects.AttachedFile item in data)
            {
                if (!attached.Any(x => x == item.IdAttachmentType))
                {
                    attached.Add(item.IdAttachmentType);
                }
            }

            // Keeps only the mandatory types that already have a file. For example, mandatory
            // types {A, B, C} with files of types {B, B, D} give attached {B, D} and leave
            // mandatory {B}.
            mandatory.RemoveAll(item => !attached.Contains(item.IdAttachmentType));



            if (mandatory == null)
            {
                atfinder.Culture = iLogin.Culture;
                atfinder.DocCode = "POE";
                settingpoe = bll.GetMandatoryDocumentAttachmentsDocs(atfinder);

                if (settingpoe != null)
                {
                    foreach (AttachmentType item in settingpoe)
                    {
                        AttachmentType temp = item;
                        if (temp.TypeKey_String == "PortEntry")
                        {
                            mandatory.Add(temp);
                        }
                    }
                }
            }
            else
            {
                // When no remaining type has TypeKey_String "PortEntry", the mandatory types
                // configured for POE alone are fetched and those with that key are appended, so
                // header-level types appear in the checklist even without a file.
                bool existeconf = false;
                foreach (AttachmentType item in mandatory)
                {
                    if (item.TypeKey_String == "PortEntry")
                    {
                        existeconf = true;
                    }
                }

                if (!existeconf)
                {
                    atfinder.Culture = iLogin.Culture;
                    atfinder.DocCode = "POE";
                    settingpoe = bll.GetMandatoryDocumentAttachmentsDocs(atfinder);

                    if (settingpoe != null)
                    {
                        foreach (AttachmentType item in settingpoe)
                        {
                            AttachmentType temp = item;
                            if (temp.TypeKey_String == "PortEntry")
                            {
                                mandatory.Add(temp);
                            }
                        }
                    }
                }
            }


            // The item value is IdAttachmentType, which the reselection below, agregaFaltantes and
            // EnviarCorreoNotificacion parse back to an int.
            chkAdjuntos.DataSource = mandatory;
            chkAdjuntos.DataTextField = "DisplayName";
            chkAdjuntos.DataValueField = "IdAttachmentType";
            chkAdjuntos.DataBind();

            //marcar antes select

            foreach (int sel1 in sel)
            {
                // Rechecks each previously checked type that is still in the list; types that
                // dropped out of the list are simply lost.
                int i2 = 0;
                for (; i2 < chkAdjuntos.Items.Count; i2++)
                {
                    if (int.Parse(chkAdjuntos.Items[i2].Value) == sel1)
                    {
                        chkAdjuntos.Items[i2].Selected = true;
                    }
                }
            }

            // Recipients are cleared on every load unless hdnSendNotificacion holds "Y", which
            // btnAceptarEnvioEmail_OnClick sets.
            if (this.hdnSendNotificacion.Value != "Y")
                Recipients.ValueRecipientsID = "";
            /*End*/ 

            //Marcar los de default
            int numfiles = 0;
            // Company default types are checked and disabled. Browsers do not submit disabled
            // checkboxes, and reapplying this on every load keeps them checked. numfiles counts
            // matches: with defaults {A, B} and only A in the list, A is checked and locked,
            // numfiles is 1 and the required count is 2.
            IList<AttachmentType> def = new List<AttachmentType>();
            atfinder.IdCompany = iLogin.IdCompany;
            def = bll.SelectAttachmentTypeForNotificationDefaultPOE(atfinder);
            if (def != null && def.Count > 0)
            {
                foreach (AttachmentType effect in def)
                {
                    foreach (ListItem litem in chkAdjuntos.Items)
                    {
                        if (effect.IdAttachmentType == int.Parse(litem.Value))
                        {
                            litem.Selected = true;
                            litem.Enabled = false;
                            numfiles++;
                        }
                    }
                }
            }
            // Matched defaults versus configured defaults; the two differ when a default type is
            // missing from the checklist, and agregaFaltantes names those types for the label
            // below.
            hdnNumFilesAttachment.Value = numfiles.ToString();
            hdnNumFilesRequired.Value = def.Count.ToString();

            // Replaces the {0} placeholder with the comma-separated names of missing default
            // types, or with nothing when none is missing.
            lblArchivosFaltantes.Text = Resources.SupplyTrack.ConfirmNotPOE.Replace("{0}", agregaFaltantes());

            // __EVENTTARGET holds the target name passed to __doPostBack; client script posts
            // these custom names to close dialogs or refresh the grid.
            string eventArgument = Request.Params["__EVENTTARGET"];
            if (eventArgument != null)
            {
                switch (eventArgument)
                {
                    // Each case only changes dialog visibility or refills the grid; unknown names
                    // fall through to default and do nothing.
                    case "closeDlgConfirmarEliminarMerch":
                        this.dlgConfirmarEliminarMerchandise.VisibleOnLoad = false;
                        break;
                    case "closeDlgSubdivisionInvoice":
                        this.dlgSubdivisionInvoice.VisibleOnLoad = false;
                        break;
                    case "actualizaGrid":
                        lblErrorMerchandise.Text = string.Empty;
                        if (this.Ventana == "Shipment")
                            this.LlenarGridMerchandise();
                        else
                            this.LlenarGridEntrada();
                        break;
                    case "closeDlgVerTexto":
                        this.dlgMostrarTexto.VisibleOnLoad = false;
                        break;
                    default:
                        break;
                }
            }

            //Control de buttones
            SecurityBLL security = new SecurityBLL(iLogin);
            // The audit button needs an existing header and a role that depends on the mode:
            // "1766" outside Shipment mode, "1752" in it. The notification button needs role
            // "1754" and a header. These only make buttons visible; none is hidden here.
            if (security.IsInRole("1766") && int.Parse(hdnIdDocumentReference.Value) > 0 && this.Ventana != "Shipment")
            {
                btnDocumentaryAudit.Visible = true;
            }

            if (security.IsInRole("1752") && int.Parse(hdnIdDocumentReference.Value) > 0 && this.Ventana == "Shipment")
            {
                btnDocumentaryAudit.Visible = true;
            }


            if (security.IsInRole("1754") && int.Parse(hdnIdDocumentReference.Value) > 0)
            {
                btnSendNotification.Visible = true;
            }

            // Closed on every load; ddlInvoices_SelectedIndexChanged, which runs after Page_Load,
            // reopens it when needed.
            this.dlgSubdivisionInvoice.VisibleOnLoad = false;
            // The equipment labels are restored from hidden fields on each load; an empty hidden
            // field leaves the label empty.
            this.lblCargoTypeV.Text = string.IsNullOrEmpty(hdnLblCargoTypeV.Value) ? string.Empty : this.hdnLblCargoTypeV.Value;
            this.lblEquipmentTypeV.Text = string.IsNullOrEmpty(hdnLblEquipmentTypeV.Value) ? string.Empty : this.hdnLblEquipmentTypeV.Value;
            // A comment box is disabled when its hidden field is empty or "true" in any letter
            // case, as bool.Parse accepts; "false" enables it, and any other text makes bool.Parse
            // throw.
            this.txaDamagedComments.Disabled = string.IsNullOrEmpty(hdnTxaDamagedComments.Value) || bool.Parse(hdnTxaDamagedComments.Value);
            this.txaHazMatComments.Disabled = string.IsNullOrEmpty(hdnTxaHazMatComments.Value) || bool.Parse(hdnTxaHazMatComments.Value);
            // Session["culture"] must be set; calling ToString on a missing entry throws.
            this.hdnCulture.Value = Session["culture"].ToString();

            #region Security

            // Disabling here complements the pAplicar checks inside the handlers.
            if (!pAplicar)
            {
                btnApplyCabecera.Enabled = false;
                btnApplyMerchandise.Enabled = false;
                btnGestionEntrada.Enabled = false;
            }

            #endregion
        }

        /// <summary>
        /// Reads the flag the grid fill methods leave in ViewState: "1" or an empty value means no
        /// invoice rows, "0" means rows exist, and a missing entry leaves the property at its
        /// current value. With no rows it overwrites lblErrorMerchandise with the warning and
        /// disables sending; otherwise both send buttons are enabled.
        /// </summary>
        protected void checkInvoices() {
            if (ViewState["hasEmptyInvoices"] != null) {
                emptyInvoices = string.IsNullOrEmpty(ViewState["hasEmptyInvoices"].ToString()) || ViewState["hasEmptyInvoices"].ToString() == "1" ? true : false;
            }

            if (emptyInvoices ) {
                lblErrorMerchandise.Text = Resources.Errors.ShipmentTraficoMerchandiseNoInvoiceNotification + ". <br/>";
                btnSendNotification.Enabled = false;
            }
            else {
                btnSendNotification.Enabled = true;
                btnContinuarEnvioEmailXMLITN.Enabled = true;
            }
        }

        #region Methods

            /// <summary>
            /// Binds grdTick to one row with empty columns, so the grid renders a single row
            /// instead of its empty state.
            /// </summary>
            public void BindDummyItem()
            { 
                DataTable dt = new DataTable();
                dt.Columns.Add("IdPortEntryDetail");
                dt.Columns.Add("NumeroEntrada");
                dt.Columns.Add("IdPortEntry");
                dt.Columns.Add("NumeroFactura");
                dt.Columns.Add("IdFactura");
                dt.Columns.Add("Proveedor");
                dt.Columns.Add("TipoEquipo");
                dt.Columns.Add("NumeroEquipo");
                dt.Columns.Add("ItemEntrada");
                dt.Columns.Add("TipoBulto");
                dt.Columns.Add("BultosRecibidos");
                dt.Columns.Add("Ubicacion");
                dt.Columns.Add("PesoKg");
                dt.Columns.Add("PesoLb");
                dt.Columns.Add("Marca");
                dt.Columns.Add("HazMat");
                dt.Columns.Add("DamagedMaterial");
                dt.Columns.Add("HazMatComments");
                dt.Columns.Add("DamagedMaterialComments");
                dt.Columns.Add("ArrivalDate");
                dt.Columns.Add("MaterialQtyDiscr");
                dt.Columns.Add("MaterialDescription");
                dt.Columns.Add("Reference");
                dt.Columns.Add("GeneralComments");
                dt.Columns.Add("CreatedBy");
                dt.Columns.Add("NumDetalles");
                dt.Rows.Add();
                grdTick.DataSource = dt;
                grdTick.DataBind();
            }

            /// <summary>
            /// Only hides the split dialog; nothing is saved.
            /// </summary>
            protected void btnCancelDividir_Click(object sender, EventArgs e)
            {
                this.dlgDividir.VisibleOnLoad = false;
            }

            /// <summary>
            /// Splits an existing port entry detail in two. The original keeps current minus new
            /// bulks, a new detail gets the new bulks, and each checked repeater row moves part of
            /// its invoice quantity to the new detail. Weights are scaled per bulk, the invoice
            /// merchandise record is copied, and the grid is refilled.
            /// </summary>
            protected void btnApplyDividir_Click(object sender, EventArgs e)
            {
                if (!pAplicar)
                {
                    return;
                }
                bool itemSelected = false;
                // Resets the static dictionaries so nothing from an earlier request reaches this
                // split.
                DetallesXFacturaXAgregar = new Dictionary<int, decimal>();
                DetallesXFacturaXEliminar = new Dictionary<int, decimal>();
                Dictionary<int, decimal> DetallesXFacturaNuevaPED = new Dictionary<int, decimal>();
                try
                {
                    decimal cantidadAAgregar, cantidadDisponible;

                    // A row counts only when checked and both its entered and available quantities
                    // parse; other rows are skipped. The entered quantity must lie in (0,
                    // available]: the remainder stays on the original, or when it is 0 the
                    // original's row is removed, and the entered amount goes to the new detail.
                    // With available 10, entering 4 keeps 6 on the original and gives 4 to the new
                    // detail; entering 10 removes the original's row.
                    foreach (RepeaterItem item in rptDivisionMercancia.Items)
                    {
                        TextBox txtCantidad = item.FindControl("txtCantidadItemDM") as TextBox;
                        CheckBox chkActivo = item.FindControl("chkItemFacturaDM") as CheckBox;
                        HiddenField hdnCantidadDisponible = item.FindControl("hdnCantidadDisponibleDM") as HiddenField;
                        HiddenField hdnIdDetalleFactura = item.FindControl("hdnIdDetalleFacturaDM") as HiddenField;

                        if (chkActivo.Checked
                            && decimal.TryParse(txtCantidad.Text, out cantidadAAgregar)
                            && decimal.TryParse(hdnCantidadDisponible.Value, out cantidadDisponible))
                        {
                            if (cantidadAAgregar > 0 && cantidadAAgregar <= cantidadDisponible)
                            {
                                decimal cantidadEliminar = cantidadDisponible - cantidadAAgregar;
                                if (cantidadEliminar > 0)
                                    DetallesXFacturaXAgregar.Add(int.Parse(hdnIdDetalleFactura.Value), cantidadEliminar);
                                else
                                {
                                    DetallesXFacturaXEliminar.Add(int.Parse(hdnIdDetalleFactura.Value), 0);
                                }

                                DetallesXFacturaNuevaPED.Add(int.Parse(hdnIdDetalleFactura.Value), cantidadAAgregar);
                                itemSelected = true;
                            }
                            else
                            {
                                // The first out-of-range row stops the whole split with a message
                                // naming that row's checkbox text; nothing has been saved yet at
                                // this point.
                                lblErrorDividirMerch.Text = Resources.SupplyTrack.CompruebaEntrada + " " + chkActivo.Text + " " + Resources.SupplyTrack.CantidadInvalida;
                                return;
                            }
                        }
                    }

                    // A split with no valid checked row is refused.
                    if (!itemSelected)
                    {
                        lblErrorDividirMerch.Text = Resources.SupplyTrack.ErrorDivisionSinItems;
                        return;
                    }

                    int cantidadFinal, cantidadNueva;

                    // The new bulk count must be at least 1 and below the current count, so both
                    // details keep at least one bulk: with 5 current and 2 new, the original keeps
                    // 3. Non-numeric text makes int.Parse throw into the catch below.
                    if (!string.IsNullOrEmpty(txtNuevaCantidad.Text)
                        && int.Parse(txtNuevaCantidad.Text) > 0
                        && int.Parse(txtNuevaCantidad.Text) < int.Parse(lblCantidadActual.Text))
                    {
                        cantidadNueva = int.Parse(txtNuevaCantidad.Text);
                        cantidadFinal = int.Parse(lblCantidadActual.Text) - cantidadNueva;

                        LoginInfo loginInfo = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

                        PortEntryDetailBLL pedbll = new PortEntryDetailBLL(loginInfo);
                        PortEntryDetail detalleOriginal = new PortEntryDetail();
                        PortEntryDetail detalleNuevo = new PortEntryDetail();

                        InvoiceMerchandiseTraficoBLL imtbll = new InvoiceMerchandiseTraficoBLL(loginInfo);
                        InvoiceMerchandiseTrafico imtemp = new InvoiceMerchandiseTrafico();

                        detalleOriginal = pedbll.SelectPortEntryDetailById(int.Parse(idPortEntryDetailDividir.Value));

                        #region Validation

                        InvoiceSubdivisionTraficoBLL istBLL = new SupplyTrack.BLL.InvoiceSubdivisionTraficoBLL(loginInfo);
                        // Counts the original's subdivision rows that survive the removals; if
                        // none would remain the split is refused. With three rows and all three
                        // marked for removal, the count reaches 0.
                        IList<InvoiceSubdivisionTrafico> istList = istBLL.SelectInvoiceSubdivisionTrafico(detalleOriginal.IdPortEntryDetail);

                        int QtyIST = istList.Count;

                        foreach (InvoiceSubdivisionTrafico temp in istList)
                        {
                            if (DetallesXFacturaXEliminar.Keys.Contains(temp.IdInvoiceDetail))
                                QtyIST--;
                        }

                        if (QtyIST < 1)
                        {
                            lblErrorDividirMerch.Text = Resources.SupplyTrack.ErrorDetalleOriginalSinDetalles;
                            return;
                        }

                        #endregion

                        // Per-bulk weights come from the original's totals before its quantity
                        // changes. A 100 kg detail with 5 bulks gives 20 kg per bulk, so keeping 3
                        // leaves 60 kg and the new detail gets 40 kg. A null weight stays null.
                        decimal? GrossWeightKgUnitario = detalleOriginal.GrossWeightKg / (decimal)(detalleOriginal.Quantity);
                        decimal? GrossWeightLbUnitario = detalleOriginal.GrossWeightLb / (decimal)(detalleOriginal.Quantity);

                        detalleOriginal.Quantity = cantidadFinal;
                        detalleOriginal.GrossWeightKg = GrossWeightKgUnitario * (decimal)cantidadFinal;
                        detalleOriginal.GrossWeightLb = GrossWeightLbUnitario * (decimal)cantidadFinal;
                        detalleOriginal.Divided = true;
                        detalleOriginal.ModifiedDate = DateTime.Now;

                        // The original is saved with its reduced quantity and weights and marked
                        // Divided before any new record is written.
                        pedbll.Update(detalleOriginal);

                        // The original's invoice merchandise record is marked "PI" and saved, then
                        // the same object is inserted again to create a copy; the id returned by
                        // Insert becomes the copy's id, so both records carry "PI".
                        imtemp = imtbll.SelectInvoiceMerchandiseTraficoById((int)detalleOriginal.IdInvoiceMerchandiseTrafico);
                        imtemp.InvoiceSubdivision = "PI";
                        imtbll.Update(imtemp);

                        imtemp.IdInvoiceMerchandiseTrafico = imtbll.Insert(imtemp);

                        if (DetallesXFacturaXAgregar != null)
                        {
                            foreach (KeyValuePair<int, decimal> item in DetallesXFacturaXAgregar)
                            {
                                // Remainders update the original's subdivision row for that
                                // invoice detail, or create it when missing.
                                ActualizaInvoiceSubdivisionTrafico(item.Key, detalleOriginal.IdPortEntryDetail, item.Value);
                            }
                        }

                        if (DetallesXFacturaXEliminar != null)
                        {
                            foreach (KeyValuePair<int, decimal> item in DetallesXFacturaXEliminar)
                            {
                                EliminaInvoiceSubdivisionTrafico(item.Key, detalleOriginal.IdPortEntryDetail);
                            }
                        }

                        // NuevaInvoiceSubdivisionTrafico reads hdnIdIMT, so it must hold the
                        // copy's id before the new rows are written below.
                        hdnIdIMT.Value = imtemp.IdInvoiceMerchandiseTrafico.ToString();

                        //Crear el PortEntryDetail para el Nuevo
                        detalleNuevo.IdPortEntry = detalleOriginal.IdPortEntry;
                        // The new detail takes the next item number of the same header and records
                        // the original's item in OriginalItem; the other fields set here are
                        // copied from the original, except quantity, weights, the invoice
                        // merchandise id and the dates.
                        detalleNuevo.IdPackingType = detalleOriginal.IdPackingType;
                        detalleNuevo.Item = pedbll.GetNextItem(detalleOriginal.IdPortEntry);
                        detalleNuevo.Divided = false;
                        detalleNuevo.OriginalItem = detalleOriginal.Item;

                        detalleNuevo.Quantity = cantidadNueva;
                        detalleNuevo.IdStoreLocation = detalleOriginal.IdStoreLocation;
                        detalleNuevo.GrossWeightKg = GrossWeightKgUnitario * (decimal)detalleNuevo.Quantity;
                        detalleNuevo.GrossWeightLb = GrossWeightLbUnitario * (decimal)detalleNuevo.Quantity;
                        detalleNuevo.Brand = detalleOriginal.Brand;
                        detalleNuevo.DamagedMaterial = detalleOriginal.DamagedMaterial;
                        detalleNuevo.DamagedMaterialComments = detalleOriginal.DamagedMaterialComments;
                        detalleNuevo.HazMat = detalleOriginal.HazMat;
                        detalleNuevo.HazMatComments = detalleOriginal.HazMatComments;
                        detalleNuevo.Transfer = detalleOriginal.Transfer;
                        detalleNuevo.ShipmentsNumber = detalleOriginal.ShipmentsNumber;
                        detalleNuevo.IdInvoiceMerchandiseTrafico = imtemp.IdInvoiceMerchandiseTrafico;
                        detalleNuevo.IdShipmentEquipment = detalleOriginal.IdShipmentEquipment;
                        detalleNuevo.CreationDate = DateTime.Now;
                        detalleNuevo.ModifiedDate = DateTime.Now;

                        int nuevoId = pedbll.Insert(detalleNuevo);

                        // Each checked row's entered quantity becomes a subdivision row of the new
                        // detail, tied to the copied invoice merchandise record.
                        foreach (KeyValuePair<int, decimal> item in DetallesXFacturaNuevaPED)
                        {
                            NuevaInvoiceSubdivisionTrafico(item.Key, item.Value, nuevoId);
                        }

                        this.dlgDividir.VisibleOnLoad = false;
                        if (this.Ventana == "Shipment")
                            this.LlenarGridMerchandise();
                        else
                            this.LlenarGridEntrada();
                                                
                        NumDetalles = new PortEntryBLL(LoginInfo.CurrentLoginInfo).SelectNumDetallesByIdShipmentTrafico(IdShipmentTrafico).ToString();      
                    }
                    else
                    {
                        this.lblErrorDividir.Text = "Favor de colocar un valor valido, entre 1 y " + lblCantidadActual.Text;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a parse failure, ends the handler with its message
                    // in lblErrorDividir.
                    this.lblErrorDividir.Text = ex.Message;
                }
            }

            /// <summary>
            /// Dispatches grid commands by name; for the data commands CommandArgument carries a
            /// port entry detail id.
            /// </summary>
            protected void grdMerchandise_RowCommand(object sender, GridViewCommandEventArgs e)
            {
                LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

                if (e.CommandName == "DividirBultos")
                {
                    if (!pAplicar)
                    {
                        return;
                    }
                    // Kept in a hidden field so btnApplyDividir_Click can reload the same detail
                    // on the next post.
                    idPortEntryDetailDividir.Value = e.CommandArgument.ToString();

                    PortEntryDetailBLL pedBLL = new PortEntryDetailBLL(iLogin);
                    PortEntryDetail pedObj = new PortEntryDetail();

                    pedObj = pedBLL.SelectPortEntryDetailById(int.Parse(idPortEntryDetailDividir.Value));

                    // This label is the upper bound that btnApplyDividir_Click checks the new bulk
                    // count against.
                    lblCantidadActual.Text = pedObj.Quantity.ToString();

                    this.LlenarRepeaterDivision(pedObj);
                    lblErrorDividirMerch.Text = "";
                    txtNuevaCantidad.Text = "";

                    this.dlgDividir.VisibleOnLoad = true;
                }

                if (e.CommandName == "ParaEliminar")
                {
                    if (!pAplicar)
                    {
                        return;
                    }
                    // Stored until the confirmation dialog, opened by btnDeleteMerchandise_Click,
                    // posts back to btnContinueDelMerch_Click.
                    this.ViewState["EliminarMerchandise"] = int.Parse(e.CommandArgument.ToString());
                }

                if (e.CommandName == "Seleccionar")
                {
                    this.LlenarInfoPortEntry(int.Parse(e.CommandArgument.ToString()));
                }

                if (e.CommandName == "ViewTextBrand")
                {
                    // Only the dialog is opened and its title set here.
                    this.dlgMostrarTexto.VisibleOnLoad = true;
                    this.dlgMostrarTexto.Title = Resources.SupplyTrack.Brand;
                }

                if (e.CommandName == "ViewTextHaz")
                {
                    this.dlgMostrarTexto.VisibleOnLoad = true;
                    this.dlgMostrarTexto.Title = Resources.SupplyTrack.CommentsHazMat;
                }

                if (e.CommandName == "ViewTextDam")
                {
                    this.dlgMostrarTexto.VisibleOnLoad = true;
                    this.dlgMostrarTexto.Title = Resources.SupplyTrack.CommentsDamMat;
                }

                /*Visualizar imágenes*/
                if (e.CommandName == "ImagenesDetalle")
                {
                    // Opens the image attachment page for that detail in a popup through a startup
                    // script; the script key includes the id, so commands for different rows do
                    // not collide.
                    string host = "~/WEB/Forms/Pag_AttachFile.aspx?" + "Image=1" + "&DocType=PED" + "&Id=" + e.CommandArgument.ToString();
                    string fullOpenWindowsScript = "window.open('" + host + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');";
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "DetalleEntradaImagen" + e.CommandArgument.ToString(), fullOpenWindowsScript, true);
                }
                /*End*/
            }

            /// <summary>
            /// Fills the split repeater with the invoice details of the detail's invoice and the
            /// quantity this detail currently holds of each. The chain is detail, invoice
            /// merchandise record, invoice-by-shipment link, invoice, invoice details; when the
            /// detail has no invoice merchandise record the link lookup is made with -1.
            /// </summary>
            private void LlenarRepeaterDivision(PortEntryDetail objPED)
            {
                LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

                FacturaDetalleBLL fdbll = new FacturaDetalleBLL(iLogin);
                InvoiceSubdivisionTraficoBLL istbll = new InvoiceSubdivisionTraficoBLL(iLogin);
                FacturaBLL fbll = new FacturaBLL(iLogin);
                InvoiceXShipmentTraficoBLL ixstbll = new InvoiceXShipmentTraficoBLL(iLogin);
                PortEntryDetailBLL pedbll = new PortEntryDetailBLL(iLogin);
                InvoiceMerchandiseTraficoBLL imtbll = new InvoiceMerchandiseTraficoBLL(iLogin);

                InvoiceXShipmentTrafico ixstTemp = new InvoiceXShipmentTrafico();
                InvoiceSubdivisionTrafico istTemp = new InvoiceSubdivisionTrafico();
                Factura facTemp = new Factura();
                DataTable dtProductos = new DataTable();
                InvoiceMerchandiseTrafico imt = new InvoiceMerchandiseTrafico();

                int IdInvoiceXShipmentTrafico = -1;
                
                if (objPED.IdInvoiceMerchandiseTrafico != null)
                {
                    InvoiceMerchandiseTrafico imttemp = new InvoiceMerchandiseTraficoBLL(iLogin).SelectInvoiceMerchandiseTraficoById((int)objPED.IdInvoiceMerchandiseTrafico);
                    if (imttemp.IdInvoiceXShipmentTrafico != null)
                        IdInvoiceXShipmentTrafico = imttemp.IdInvoiceXShipmentTrafico.Value;
                }

                ixstTemp = ixstbll.SelectInvoiceXShipmentTraficoById(IdInvoiceXShipmentTrafico);

                facTemp = fbll.SelectfacturaById(ixstTemp.IdInvoice);

                IList<FacturaDetalle> listDetalles = fdbll.Select(new FacturaDetalleFinder { IdFactura = facTemp.IdFactura });
                IList<InvoiceSubdivisionTrafico> istExistentes = istbll.SelectISTByIdPED(objPED.idPortEntryDetail);

                dtProductos.Columns.AddRange(new DataColumn[4] { new DataColumn("Item", typeof(string)),
                                                                new DataColumn("Cantidad",typeof(string)),
                                                                new DataColumn("IdInvoiceDetail",typeof(string)),
                                                                new DataColumn("CantidadActual",typeof(string))});



                // Rows appear in invoice item order.
                listDetalles = listDetalles.OrderBy(FacturaDetalle => FacturaDetalle.Item).ToList();

                foreach (var item in listDetalles)
                {
                    // The quantity this detail holds of the invoice detail, taken from its
                    // subdivision rows; 0 when it has none, and the last match wins if several
                    // exist.
                    decimal QtySub = 0;
                    foreach (var item2 in istExistentes)
                    {
                        if (item2.IdInvoiceDetail == item.IdDetalleFactura)
                            QtySub = item2.QuantityRequired;
                    }

                    // Four decimals are shown only for fractional amounts: 2.5 shows as 2.5000 and
                    // 3 as 3, with group separators from the current culture. The Cantidad column
                    // carries the same formatted amount as the label text.
                    if (QtySub % 1 != 0)
                        dtProductos.Rows.Add("Item " + item.Item + " / " + Resources.SupplyTrack.AvaiableQuantity + " " + decimal.Parse(QtySub.ToString()).ToString("#,##0.0000"), decimal.Parse(QtySub.ToString()).ToString("#,##0.0000"), item.IdDetalleFactura.ToString(), 0.ToString());
                    else
                        dtProductos.Rows.Add("Item " + item.Item + " / " + Resources.SupplyTrack.AvaiableQuantity + " " + decimal.Parse(QtySub.ToString()).ToString("#,##0"), decimal.Parse(QtySub.ToString()).ToString("#,##0"), item.IdDetalleFactura.ToString(), 0.ToString());
                }

                // More than five rows give the panel a fixed height of 100.
                if (dtProductos.Rows.Count > 5)
                    this.panelDivisionMercancia.Height = 100;

                this.rptDivisionMercancia.DataSource = dtProductos;
                this.rptDivisionMercancia.DataBind();

                foreach (RepeaterItem item in rptDivisionMercancia.Items)
                {
                    TextBox txtCantidad = item.FindControl("txtCantidadItemDM") as TextBox;
                    CheckBox chkActivo = item.FindControl("chkItemFacturaDM") as CheckBox;
                    HiddenField hdnCantidadDisponible = item.FindControl("hdnCantidadDisponibleDM") as HiddenField;

                    // Rows holding less than one unit are unchecked and locked, so a 0.5 quantity
                    // cannot be split off.
                    if (decimal.Parse(hdnCantidadDisponible.Value) < 1)
                    {
                        chkActivo.Checked = false;
                        chkActivo.Enabled = false;
                        txtCantidad.Enabled = false;
                    }
                }
            }

            /// <summary>
            /// Only opens the confirmation dialog; the id to delete was stored by the ParaEliminar
            /// grid command.
            /// </summary>
            protected void btnDeleteMerchandise_Click(object sender, EventArgs e)
            {
                if (!pAplicar)
                {
                    return;
                }
                this.dlgConfirmarEliminarMerchandise.VisibleOnLoad = true;
            }

            /// <summary>
            /// Refills the grid and closes the dialog without deleting anything.
            /// </summary>
            protected void btnCancelDelMerch_Click(object sender, EventArgs e)
            {
                if (this.Ventana == "Shipment")
                    this.LlenarGridMerchandise();
                else
                    this.LlenarGridEntrada();
                this.dlgConfirmarEliminarMerchandise.VisibleOnLoad = false;
            }

            /// <summary>
            /// Deletes the detail stored by the ParaEliminar command. The id is unboxed before the
            /// try, so reaching this handler without that command throws.
            /// </summary>
            protected void btnContinueDelMerch_Click(object sender, EventArgs e)
            {
                if (!pAplicar)
                {
                    return;
                }
                int ped = (int)ViewState["EliminarMerchandise"];
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

                try
                {
                    PortEntryDetailBLL portEntryDetailBLL = new PortEntryDetailBLL(loginInfo);
                    // Loaded before the delete so its invoice merchandise id is still at hand
                    // afterwards.
                    PortEntryDetail PED = portEntryDetailBLL.SelectPortEntryDetailById(ped);

                    portEntryDetailBLL.PhysicalDelete(ped);

                    // recalcular items
                    if (GenerarEntrada())
                    {
                        // GenerarEntrada returns true once hdnIdPortEntry holds a header id,
                        // creating the header if none exists; the header's items are then
                        // recalculated for IdPortEntry.
                        portEntryDetailBLL.CalcularActualizarItems(this.IdPortEntry);
                    }

                    // Clears the edit selection when the deleted detail was the one loaded in the
                    // form, so the next apply inserts instead of updating a row that is gone.
                    if (!string.IsNullOrEmpty(hdnIdPortEntryDetail.Value) && int.Parse(hdnIdPortEntryDetail.Value) == PED.IdPortEntryDetail)
                    {
                        hdnIdPortEntryDetail.Value = string.Empty;
                    }

                    // Removes the invoice merchandise record once no detail references it. A null
                    // id makes the cast throw, which ends in the generic delete error below.
                    if (!(new InvoiceMerchandiseTraficoBLL(loginInfo).SelectCountDetallesByInvoiceMerchandise((int)PED.IdInvoiceMerchandiseTrafico) > 0))
                        new InvoiceMerchandiseTraficoBLL(loginInfo).DeleteInvoiceMerchandiseTrafico((int)PED.IdInvoiceMerchandiseTrafico);

                    if (this.Ventana == "Shipment")
                        this.LlenarGridMerchandise();
                    else
                        this.LlenarGridEntrada();

                    this.NumDetalles = new PortEntryBLL(LoginInfo.CurrentLoginInfo).SelectNumDetallesByIdShipmentTrafico(IdShipmentTrafico).ToString();

                    lblErrorMerchandise.Text = string.Empty;

                    // Reloads the whole page in the browser after a successful delete.
                    System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "ReloadPage", "javascript:window.location.reload();", true);

                }
                catch (Exception)
                {
                    // Any failure shows a fixed message; the exception text itself is not shown.
                    lblErrorMerchandise.Text = Resources.SupplyTrack.ErrorDeleteEntryDetail;
                }
                this.dlgConfirmarEliminarMerchandise.VisibleOnLoad = false;
            }
            
            #region Material

                /// <summary>
                /// Enables the damaged-material comments only while its checkbox is checked; the
                /// hazmat handler below does the same for its box.
                /// </summary>
                protected void ChkDañado_CheckedChanged(object sender, EventArgs e)
                {
                    if (this.chkDamagedMat.Checked)
                    {
                        this.txaDamagedComments.Disabled = false;
                    }
                    else
                    {
                        this.txaDamagedComments.Disabled = true;
                    }
                }

                protected void ChkMatPeligroso_CheckedChanged(object sender, EventArgs e)
                {
                    if (this.chkHazMat.Checked)
                    {
                        this.txaHazMatComments.Disabled = false;
                    }
                    else
                    {
                        this.txaHazMatComments.Disabled = true;
                    }
                }

            #endregion

            #region Equipment

                /// <summary>
                /// Stores the selected equipment id and shows its cargo type and equipment type
                /// descriptions; a type left null keeps the label's previous text.
                /// </summary>
                protected void ddlEquipment_SelectedIndexChanged(object sender, EventArgs e)
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    ShipmentEquipmentBLL sebll = new ShipmentEquipmentBLL(iLogin);
                    ShipmentEquipment equipment = new ShipmentEquipment();

                    hdnIdSelectedEquipment.Value = ddlEquipment.SelectedValue;

                    equipment = sebll.SelectShipmentEquipmentByIdShipmentEquipment(int.Parse(ddlEquipment.SelectedValue));
                    if (equipment.IdCargoType != null)
                    {
                        ChargeTypeBLL chargeTypeBLL = new ChargeTypeBLL(iLogin);
                        ChargeType chargeTypefinder = new ChargeType();
                        // Needs Session["culture"]; the description lookup uses it.
                        chargeTypefinder.Culture = Session["culture"].ToString();
                        chargeTypefinder.IdChargeType = (int)equipment.IdCargoType;
                        // An empty description leaves the label empty.
                        this.lblCargoTypeV.Text = string.IsNullOrEmpty(chargeTypeBLL.SelectChargeTypeById(chargeTypefinder).Description) ? string.Empty : chargeTypeBLL.SelectChargeTypeById(chargeTypefinder).Description;
                    }
                    if (equipment.IdEquipmentType != null)
                    {
                        CatEquipmentTypeBLL CET = new CatEquipmentTypeBLL(iLogin);
                        CatalogFinder TempEquipment = new CatalogFinder();
                        TempEquipment.Culture = iLogin.Culture;
                        TempEquipment.IdCatalog = (int)equipment.IdEquipmentType;
                        CatEquipmentType equipmentType = new CatEquipmentType();
                        equipmentType = CET.SelectEquipmentById(TempEquipment);
                        this.lblEquipmentTypeV.Text = equipmentType.Description;
                    }
                }

            #endregion

            #region Invoices

                /// <summary>
                /// A positive value is an IdInvoiceXShipmentTrafico. With CargarInfo set, the saved
                /// assignment for the selected detail is loaded; otherwise the subdivision dialog
                /// opens so the user picks a mode. The placeholder -1 clears the invoice fields
                /// instead.
                /// </summary>
                protected void ddlInvoices_SelectedIndexChanged(object sender, EventArgs e)
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

                    lblSubdivisionError.Text = "";

                    int idfactura = int.Parse(ddlInvoices.SelectedValue);
                    hdnIdSelectedInvoice.Value = idfactura.ToString();

                    if (idfactura > 0)
                    {
                        if (CargarInfo)
                        {
                            CargarInfoFactura();
                            CargarInfo = false;
                        }
                        else
                            this.dlgSubdivisionInvoice.VisibleOnLoad = true;
                    }
                    else
                    {
                        #region Reset

                        hdnIdIMT.Value = string.Empty;
                        this.lblInvoiceValueV.Text = string.Empty;
                        this.lblInvoiceDateV.Text = string.Empty;
                        this.lblIncotermV.Text = string.Empty;
                        this.lblSupplierV.Text = string.Empty;
                        this.txtGrossWeightReceived.Text = string.Empty;
                        this.txtReceivedBulks.Text = string.Empty;
                        this.lblGrossWeightKgV.Text = string.Empty;
                        this.lblGrossWeightLbV.Text = string.Empty;
                        this.lblInvoiceBulksV.Text = string.Empty;
                        this.lblBulkTypeV.Text = string.Empty;
                        this.divSubdivison.Visible = false;

                        #endregion
                    }
                }

                /// <summary>
                /// Clears the invoice fields, resets the packing type to the placeholder and closes
                /// the dialog; no records are touched.
                /// </summary>
                protected void btnCancelSubdivision_Click(object sender, EventArgs e)
                {
                    #region Reset
                    hdnIdIMT.Value = string.Empty;
                    this.lblInvoiceValueV.Text = string.Empty;
                    this.lblInvoiceDateV.Text = string.Empty;
                    this.lblIncotermV.Text = string.Empty;
                    this.lblSupplierV.Text = string.Empty;
                    this.txtGrossWeightReceived.Text = string.Empty;
                    this.txtReceivedBulks.Text = string.Empty;
                    this.lblGrossWeightKgV.Text = string.Empty;
                    this.lblGrossWeightLbV.Text = string.Empty;
                    this.lblInvoiceBulksV.Text = string.Empty;
                    this.lblBulkTypeV.Text = string.Empty;
                    this.ddlTipoEmpaque.SelectedValue = "-1";
                    #endregion

                    this.dlgSubdivisionInvoice.VisibleOnLoad = false;
                    this.divSubdivison.Visible = false;
                }

                /// <summary>
                /// Runs after the user picks a subdivision mode. It shows the invoice header data,
                /// then by rblInvoiceSubdivision: "FC" takes every unassigned quantity at once and
                /// computes bulks and weight, while "IC" and "PI" list the invoice details in a
                /// repeater for btnApplyItemsMerch_Click, and "PI" also lets quantities be edited.
                /// </summary>
                protected void btnContinueSubdivision_Click(object sender, EventArgs e)
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    InvoiceMerchandiseTraficoBLL imtbll = new InvoiceMerchandiseTraficoBLL(iLogin);
                    InvoiceXShipmentTraficoBLL ixstbll = new InvoiceXShipmentTraficoBLL(iLogin);
                    FacturaDetalleBLL fdbll = new FacturaDetalleBLL(iLogin);
                    FacturaBLL fbll = new FacturaBLL(iLogin);
                    CatalogoBLL cbll = new CatalogoBLL(iLogin);
                    EntidadBLL ebll = new EntidadBLL(iLogin);
                    InvoiceSubdivisionTraficoBLL istbll = new InvoiceSubdivisionTraficoBLL(iLogin);

                    InvoiceMerchandiseTrafico imt = new InvoiceMerchandiseTrafico();
                    Factura facturaTemp = new Factura();
                    InvoiceXShipmentTrafico ixstTemp = new InvoiceXShipmentTrafico();
                    IList<FacturaDetalle> detallesTemp;

                    // ddlInvoices values are IdInvoiceXShipmentTrafico ids, as bound by
                    // LlenarDDLFacturas.
                    ixstTemp = ixstbll.SelectInvoiceXShipmentTraficoById(int.Parse(ddlInvoices.SelectedValue));
                    facturaTemp = fbll.SelectfacturaById(ixstTemp.IdInvoice);

                    IList<OrderXInvoiceXTrafico> order = new OrderXInvoiceXTraficoBLL(iLogin).SelectOITByIdInvoiceXShipmentTrafico(ixstTemp.IdInvoiceXShipmentTrafico);

                    // Only the first order's number is shown here.
                    if (order.Count > 0 && !string.IsNullOrEmpty(order[0].OrderNumber))
                        lblOrderV.Text = order[0].OrderNumber;

                    // Any culture name containing "en" shows the month first; all others show the
                    // day first.
                    String Format = Session["culture"].ToString().Contains("en") ? "MM/dd/yyyy" : "dd/MM/yyyy";
                    
                    this.lblInvoiceDateV.Text = facturaTemp.FechaFactura.HasValue ? facturaTemp.FechaFactura.Value.ToString(Format) : string.Empty;
                    this.lblIncotermV.Text = cbll.SelectIncoterm(facturaTemp.IdFactura).Name;
                    // Takes the first entity returned, so the supplier lookup must return at least
                    // one row.
                    this.lblSupplierV.Text = ebll.SelectentityById(new EntidadFinder { IdEntidad = facturaTemp.IdProveedor })[0].NombreCorto;

                    int totalCantidad;
                    decimal totalPBKg;
                    int idTipoEmpaque;

                    // Four decimals only when the dollar value is fractional.
                    if (facturaTemp.ValorDolar % 1 != 0)
                        this.lblInvoiceValueV.Text = decimal.Parse(facturaTemp.ValorDolar.ToString()).ToString("#,##0.0000") + " USD";
                    else
                        this.lblInvoiceValueV.Text = decimal.Parse(facturaTemp.ValorDolar.ToString()).ToString("#,##0") + " USD";

                    detallesTemp = fdbll.Select(new FacturaDetalleFinder { IdFactura = facturaTemp.IdFactura });
                    // Reset so only this invoice's details are collected.
                    DetallesXFacturaXAgregar = new Dictionary<int, decimal>();

                    #region Repeater
                    DataTable dtProductos = new DataTable();
                    InvoiceSubdivisionTrafico tempSubdivision = new InvoiceSubdivisionTrafico();
                    bool flag;


                    switch ((string)this.rblInvoiceSubdivision.SelectedValue)
                    {
                        // For each invoice detail the unassigned quantity is fetched and negatives
                        // are clamped to 0. If any is below the invoice quantity, part was already
                        // assigned elsewhere: a warning is shown and totals are prorated to the
                        // available amounts; otherwise the whole invoice's totals are used. With
                        // CantidadUMC 100 and 30 already assigned, 70 is available and the warning
                        // appears.
                        case "FC":
                            totalCantidad = 0;
                            totalPBKg = 0;
                            idTipoEmpaque = -1;
                            flag = false;

                            // Local copy of the same quantities, passed to ObtieneInfoDetalles for
                            // prorating.
                            Dictionary<int, decimal> DetallesXFactura = new Dictionary<int, decimal>();
                            foreach (FacturaDetalle temp in detallesTemp)
                            {
                                tempSubdivision.IdInvoiceDetail = temp.IdDetalleFactura;
                                decimal QtyAvaiable = istbll.SelectCantidadSinAsignar(tempSubdivision);

                                if (QtyAvaiable <= 0)
                                    QtyAvaiable = 0;

                                if (QtyAvaiable < temp.CantidadUMC)
                                    flag = true;

                                DetallesXFacturaXAgregar.Add(temp.IdDetalleFactura, QtyAvaiable);
                                DetallesXFactura.Add(temp.IdDetalleFactura, QtyAvaiable);
                            }

                            if (flag)
                            {
                                this.lblSubdivisionError.Text = Resources.SupplyTrack.CautionSubdivisionCompleta;
                                ObtieneInfoDetalles(facturaTemp.IdFactura, ref totalCantidad, ref totalPBKg, ref idTipoEmpaque, DetallesXFactura);
                            }
                            else
                            {
                                ObtieneInfoDetalles(facturaTemp.IdFactura, ref totalCantidad, ref totalPBKg, ref idTipoEmpaque, null);
                            }

                            // Saved in ViewState because InsertaPED, on a later post, reads this
                            // entry before falling back to the static dictionary.
                            this.ViewState["DetallesXFacturaXAgregar"] = DetallesXFacturaXAgregar;

                            this.hdnIdBulkType.Value = idTipoEmpaque.ToString();
                            // The bulk type is preselected only when the invoice details share
                            // exactly one package type and that catalog entry is active; otherwise
                            // the domain-27 catalog entry named "Bundle" is chosen, and if none
                            // has that name the selection stays as it was.
                            if (idTipoEmpaque > 0 && cbll.selectObjCatalogo(new Catalogo { IdCatalogo = idTipoEmpaque }).Activo == true)
                                this.ddlTipoEmpaque.SelectedValue = this.hdnIdBulkType.Value;
                            else
                            {
                                Catalogo d = new Catalogo();
                                CatalogoBLL cat = new CatalogoBLL(iLogin);
                                d.IdDominio = 27;
                                d.Culture = iLogin.Culture;
                                IList<Catalogo> cata = cat.SelectCatOrdered(d);
                                foreach (Catalogo item in cata)
                                {
                                    if (item.Nombre == "Bundle")
                                    {
                                        this.ddlTipoEmpaque.SelectedValue = item.IdCatalogo.ToString();
                                    }
                                }
                            }
                            this.lblBulkTypeV.Text = idTipoEmpaque > 0 ? cbll.selectObjCatalogo(new Catalogo { IdCatalogo = idTipoEmpaque }).Nombre : string.Empty;
                            // int.Parse of the integer's own text only reformats it with group
                            // separators.
                            this.lblInvoiceBulksV.Text = int.Parse(totalCantidad.ToString()).ToString("#,##0");
                            this.txtReceivedBulks.Text = int.Parse(totalCantidad.ToString()).ToString("#,##0");

                            // Kilograms fill both the received box and the invoice label, with
                            // four decimals only when fractional.
                            if (totalPBKg % 1 != 0)
                            {
                                this.txtGrossWeightReceived.Text = this.lblGrossWeightKgV.Text = decimal.Parse(totalPBKg.ToString()).ToString("#,##0.0000");
                            }
                            else
                            {
                                this.txtGrossWeightReceived.Text = this.lblGrossWeightKgV.Text = decimal.Parse(totalPBKg.ToString()).ToString("#,##0");
                            }

                            // Pounds are the kilograms times 2.20462: 10 kg gives 22.0462 lb,
                            // shown with four decimals.
                            if ((totalPBKg * 2.20462m) % 1 != 0)
                                this.lblGrossWeightLbV.Text = decimal.Parse((totalPBKg * 2.20462m).ToString()).ToString("#,##0.0000");
                            else
                                this.lblGrossWeightLbV.Text = decimal.Parse((totalPBKg * 2.20462m).ToString()).ToString("#,##0");

                            // In this mode no per-item list is shown.
                            this.divSubdivison.Visible = false;
                            break;
                        // In this mode the first column holds the available quantity, while the
                        // item text shows the invoice's original quantity.
                        case "IC":
                            dtProductos.Columns.AddRange(new DataColumn[5] { new DataColumn("CantidadOriginal", typeof(string)),
                                                                new DataColumn("Item", typeof(string)),
                                                                new DataColumn("Cantidad",typeof(string)),
                                                                new DataColumn("IdInvoiceDetail",typeof(string)),
                                                                new DataColumn("CantidadActual",typeof(string))});
                            foreach (FacturaDetalle temp in detallesTemp)
                            {
                                tempSubdivision.IdInvoiceDetail = temp.IdDetalleFactura;

                                decimal QtyAvaiable = istbll.SelectCantidadSinAsignar(tempSubdivision);
                                decimal CantidadOriginal = temp.CantidadUMC;

                                if (QtyAvaiable <= 0)
                                    QtyAvaiable = 0;
                                
                                String CantidadOriginalFormat;
                                
                                if (CantidadOriginal % 1 != 0)
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0.0000");
                                else                                
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0");

                                if (QtyAvaiable % 1 != 0)
                                {
                                    dtProductos.Rows.Add(decimal.Parse(QtyAvaiable.ToString()).ToString("#,##0.0000"), "Item " + temp.Item + " / " + Resources.SupplyTrack.CantOriginal + " " + CantidadOriginalFormat + " / ", decimal.Parse(QtyAvaiable.ToString()).ToString("#,##0.0000"), temp.IdDetalleFactura.ToString(), 0.ToString());
                                    
                                }
                                else
                                {
                                    dtProductos.Rows.Add(decimal.Parse(QtyAvaiable.ToString()).ToString("#,##0"), "Item " + temp.Item + " / " + Resources.SupplyTrack.CantOriginal + " " + CantidadOriginalFormat + " / ", decimal.Parse(QtyAvaiable.ToString()).ToString("#,##0"), temp.IdDetalleFactura.ToString(), 0.ToString());
                                }
                            }
                            this.repeaterFacturaSubdivion.DataSource = dtProductos;
                            this.repeaterFacturaSubdivion.DataBind();

                            foreach (RepeaterItem itemR in this.repeaterFacturaSubdivion.Items)
                            {
                                TextBox txtCantidad = (TextBox)itemR.FindControl("txtCantidadItem");
                                CheckBox chkActivo = (CheckBox)itemR.FindControl("chkItemFactura");
                                HiddenField hdnCantidadDisponible = (HiddenField)itemR.FindControl("hdnCantidadDisponible");
                                HiddenField hdnCantidadOriginal = (HiddenField)itemR.FindControl("hdnCantidadOriginal");
                                Label lblCantidadNuevaVal = (Label)itemR.FindControl("lblCantidadNuevaVal");
                                
                                // Rows with less than one unit available cannot be checked. The
                                // quantity box is hidden because btnApplyItemsMerch_Click takes
                                // the full available amount for checked rows outside "PI".
                                if (decimal.Parse(hdnCantidadDisponible.Value) < 1)
                                {
                                    chkActivo.Checked = false;
                                    chkActivo.Enabled = false;
                                }
                                txtCantidad.Visible = false;
                            }

                            this.divSubdivison.Visible = true;
                            break;
                        // Here the first column holds the invoice's original quantity, and the
                        // editable box is prefilled with the available quantity, which
                        // btnApplyItemsMerch_Click validates.
                        case "PI":
                            dtProductos = new DataTable();
                            dtProductos.Columns.AddRange(new DataColumn[5] { new DataColumn("CantidadOriginal", typeof(string)),
                                                                new DataColumn("Item", typeof(string)),
                                                                new DataColumn("Cantidad",typeof(string)),
                                                                new DataColumn("IdInvoiceDetail",typeof(string)),
                                                                new DataColumn("CantidadActual",typeof(string))});
                            foreach (FacturaDetalle temp in detallesTemp)
                            {
                                tempSubdivision.IdInvoiceDetail = temp.IdDetalleFactura;

                                decimal QtyAvaiable = istbll.SelectCantidadSinAsignar(tempSubdivision);
                                decimal CantidadOriginal = temp.CantidadUMC;

                                if (QtyAvaiable <= 0)
                                    QtyAvaiable = 0;

                                String CantidadOriginalFormat;
                                
                                if (CantidadOriginal % 1 != 0)
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0.0000");
                                else
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0");


                                if (QtyAvaiable % 1 != 0)
                                {
                                    dtProductos.Rows.Add(CantidadOriginalFormat, "Item " + temp.Item + " / " + Resources.SupplyTrack.CantOriginal + " " + CantidadOriginalFormat + " / ", decimal.Parse(QtyAvaiable.ToString()).ToString("#,##0.0000"), temp.IdDetalleFactura.ToString(), 0.ToString());
                                } 
                                else
                                {
                                    dtProductos.Rows.Add(CantidadOriginalFormat, "Item " + temp.Item + " / " + Resources.SupplyTrack.CantOriginal + " " + CantidadOriginalFormat + " / ", decimal.Parse(QtyAvaiable.ToString()).ToString("#,##0"), temp.IdDetalleFactura.ToString(), 0.ToString());
                                }
                            }
                            this.repeaterFacturaSubdivion.DataSource = dtProductos;
                            this.repeaterFacturaSubdivion.DataBind();
                            this.divSubdivison.Visible = true;

                            foreach (RepeaterItem itemR in this.repeaterFacturaSubdivion.Items)
                            {
                                TextBox txtCantidad = (TextBox)itemR.FindControl("txtCantidadItem");
                                CheckBox chkActivo = (CheckBox)itemR.FindControl("chkItemFactura");
                                HiddenField hdnCantidadDisponible = (HiddenField)itemR.FindControl("hdnCantidadDisponible");
                                HiddenField hdnCantidadOriginal = (HiddenField)itemR.FindControl("hdnCantidadOriginal");
                                Label lblCantidadNuevaVal = (Label)itemR.FindControl("lblCantidadNuevaVal");

                                // Rows under one unit are locked, box included.
                                if (decimal.Parse(hdnCantidadDisponible.Value) < 1)
                                {
                                    chkActivo.Checked = false;
                                    chkActivo.Enabled = false;
                                    txtCantidad.Enabled = false;
                                }
                                txtCantidad.Text = hdnCantidadDisponible.Value;
                            }
                            break;
                    }

                    #endregion                    

                    // Closes the client-side subdivision dialog once the response reaches the
                    // browser.
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(UpdatePanel), this.UniqueID, "dlgSubdivisionInvoice.Close();", true);
                }

            #endregion

            #region Merchandise

                /// <summary>
                /// Saves the merchandise form. An equipment and an invoice must be chosen. In
                /// "PortEntry" mode the header is created from the parent page's fields when
                /// IdPortEntry is not positive, and the browser is then redirected to the entry
                /// page; in "Shipment" mode the header comes from GenerarEntrada. Either way
                /// hdnIdPortEntryDetail decides between InsertaPED and ActualizaPED, then the form
                /// is cleared and the buttons recomputed.
                /// </summary>
                protected void btnApplyMerchandise_Click(object sender, EventArgs e)
                {
                    if (!pAplicar)
                    {
                        return;
                    }
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    PortEntryBLL portEntryBLL = new PortEntryBLL(iLogin);
                    PortEntryDetailBLL portEntryDetailBLL = new PortEntryDetailBLL(iLogin);

                    PortEntryDetail PED = new PortEntryDetail();
                    PortEntry portEntry = new PortEntry();
                    bool shi = false;

                    if (this.ddlEquipment.SelectedValue == "-1")
                    {
                        lblErrorMerchandise.Text = Resources.SupplyTrack.EquipmentNotSelected;
                    }
                    else if (this.ddlInvoices.SelectedValue == "-1")
                    {
                        lblErrorMerchandise.Text = Resources.SupplyTrack.InvoiceNotSelected;
                    }
                    else
                    {

                        //Header
                        string reference, materialQtyDiscr, arrivalDateString, materialDescription, GeneralComments;

                        switch (Ventana)
                        {
                            case "PortEntry":
                                // Header inputs come from the parent control by id; in this mode
                                // the parent must contain txtReferencia, rblMaterialQtyDiscr,
                                // txtFecha and both text areas with these types, otherwise the
                                // lookup returns null or the cast fails.
                                reference = ((TextBox)this.Parent.FindControl("txtReferencia")).Text;
                                materialQtyDiscr = ((RadioButtonList)this.Parent.FindControl("rblMaterialQtyDiscr")).SelectedValue;
                                arrivalDateString = ((TextBox)this.Parent.FindControl("txtFecha")).Text;

                                materialDescription = ((HtmlTextArea)this.Parent.FindControl("txaDescripcionMercancia")).InnerHtml;
                                GeneralComments = ((HtmlTextArea)this.Parent.FindControl("txaComentariosGenerales")).InnerHtml;

                                // IdPortEntry parses hdnIdPortEntry, which must hold a number
                                // here.
                                if (IdPortEntry <= 0)
                                {
                                    portEntry.IdShipmentTrafico = IdShipmentTrafico;
                                    // A new header takes the shipment's tracking number as its
                                    // number and the current login as receiver.
                                    portEntry.Number = new ShipmentTraficoBLL(iLogin).SelectShipmentByID(IdShipmentTrafico).TrackingNumber;
                                    portEntry.IdCompany = iLogin.IdCompany;
                                    portEntry.IdReceivedBy = iLogin.Login;
                                    portEntry.Reference = reference;
                                    portEntry.MaterialQtyDiscr = materialQtyDiscr;
                                    // Parsed with the current culture; an empty date is stored as
                                    // null.
                                    portEntry.ArrivalDate = !string.IsNullOrEmpty(arrivalDateString) ? DateTime.Parse(arrivalDateString) : (DateTime?)null;
                                    portEntry.MaterialDescription = materialDescription;
                                    portEntry.GeneralComments = GeneralComments;
                                    portEntry.CreationDate = DateTime.Now;
                                    portEntry.ModifiedDate = DateTime.Now;

                                    // Assigning IdPortEntry writes the new id to hdnIdPortEntry,
                                    // which InsertaPED reads through the same property.
                                    IdPortEntry = portEntryBLL.Insert(portEntry);

                                    // Each empty using block constructs an event object and
                                    // disposes it at once; whatever it triggers happens during
                                    // construction or disposal.
                                    using (PortEntryCreated item = new PortEntryCreated { idPortEntry = IdPortEntry });
                                    using(ShipmentCreatedHeader item2 = new ShipmentCreatedHeader {IdShipmentTrafico = IdShipmentTrafico});                                    

                                    shi = true;
                                }

                                // An empty detail id means a new detail; a filled one, set by the
                                // Seleccionar command, means the loaded detail is updated.
                                if (string.IsNullOrEmpty(hdnIdPortEntryDetail.Value))
                                {
                                    InsertaPED();
                                }
                                else
                                {
                                    ActualizaPED();
                                }

                                // Response.Redirect ends the response, so when a header was just
                                // created the grid refill and the code after the switch do not
                                // run.
                                if (shi)
                                    Response.Redirect("~/WEB/Forms/Pag_PortEntry.aspx?OperationType=" + this.OperationType + "&IdTrafico=" + IdShipmentTrafico + "&Id=" + IdPortEntry);


                                LlenarGridEntrada();
                                
                                break;

                            case "Shipment":
                                // With no header yet, GenerarEntrada creates it and sets
                                // hdnIdPortEntry; the detail is inserted only if that succeeded,
                                // and a failure leaves its message in lblErrorMerchandise.
                                if (string.IsNullOrEmpty(hdnIdPortEntry.Value))
                                {
                                    if (GenerarEntrada())
                                    {
                                        InsertaPED();
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(hdnIdPortEntryDetail.Value))
                                    {
                                        InsertaPED();
                                    }
                                    else
                                    {
                                        ActualizaPED();
                                    }
                                }

                                LlenarGridMerchandise();

                                break;
                        }
                        
                        // Clears the form, including hdnIdPortEntryDetail, so the next apply
                        // starts a new detail.
                        LimpiarCampos();

                        this.NumDetalles = new PortEntryBLL(LoginInfo.CurrentLoginInfo).SelectNumDetallesByIdShipmentTrafico(IdShipmentTrafico).ToString();

                        //Logica para activar y desactivar botones
                        PortEntryBLL biz = new PortEntryBLL(iLogin);
                        // Repeats Page_Load's button rules, since Page_Load ran before this save
                        // and may have seen no header.
                        int existsId = biz.ExistsPortEntryByShipmentTrafico(IdShipmentTrafico);
                        hdnIdDocumentReference.Value = existsId.ToString();
                        btnSendNotification.Enabled = false;

                        if (existsId > 0)
                        {
                            btnSendNotification.Enabled = true;
                            btnContinuarEnvioEmailXMLITN.Enabled = true;
                        }

                        if (new SecurityBLL(iLogin).IsInRole("1766") && int.Parse(hdnIdDocumentReference.Value) > 0 && this.Ventana != "Shipment")
                        {
                            btnDocumentaryAudit.Visible = true;
                        }

                        if (new SecurityBLL(iLogin).IsInRole("1752") && int.Parse(hdnIdDocumentReference.Value) > 0 && this.Ventana == "Shipment")
                        {
                            btnDocumentaryAudit.Visible = true;
                        }

                        if (new SecurityBLL(iLogin).IsInRole("1754") && int.Parse(hdnIdDocumentReference.Value) > 0)
                        {
                            btnSendNotification.Visible = true;
                        }


                        // In "PortEntry" mode the browser reloads the page after the save.
                        if (this.Ventana == "PortEntry")
                        {
                            System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "ReloadPage", "javascript:window.location.reload();", true);
                        }
                    }
                }

                /// <summary>
                /// Turns the repeater checks into the dictionaries used when saving and recomputes
                /// bulks and weight for the chosen amounts. In "PI" mode a checked row's entered
                /// quantity is validated; in other modes a checked row contributes its full
                /// available quantity. Unchecked rows are listed for removal.
                /// </summary>
                protected void btnApplyItemsMerch_Click(object sender, EventArgs e)
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;

                    InvoiceSubdivisionTraficoBLL istbll = new InvoiceSubdivisionTraficoBLL(iLogin);
                    InvoiceMerchandiseTraficoBLL imtbll = new InvoiceMerchandiseTraficoBLL(iLogin);
                    CatalogoBLL cbll = new CatalogoBLL(iLogin);
                    InvoiceXShipmentTraficoBLL ixstbll = new InvoiceXShipmentTraficoBLL(iLogin);
                    FacturaBLL fbll = new FacturaBLL(iLogin);

                    InvoiceMerchandiseTrafico imt = new InvoiceMerchandiseTrafico();
                    Factura facturaTemp = new Factura();
                    InvoiceXShipmentTrafico ixstTemp = new InvoiceXShipmentTrafico();

                    ixstTemp = ixstbll.SelectInvoiceXShipmentTraficoById(int.Parse(ddlInvoices.SelectedValue));
                    facturaTemp = fbll.SelectfacturaById(ixstTemp.IdInvoice);

                    DetallesXFacturaXAgregar = new Dictionary<int, decimal>();
                    DetallesXFacturaXEliminar = new Dictionary<int, decimal>();

                    foreach (RepeaterItem item in this.repeaterFacturaSubdivion.Items)
                    {
                        if (this.rblInvoiceSubdivision.SelectedValue == "PI")
                        {
                            TextBox txtCantidad = (TextBox)item.FindControl("txtCantidadItem");
                            CheckBox chkActivo = (CheckBox)item.FindControl("chkItemFactura");
                            HiddenField hdnCantidadDisponible = (HiddenField)item.FindControl("hdnCantidadDisponible");
                            HiddenField hdnIdDetalleFactura = (HiddenField)item.FindControl("hdnIdDetalleFactura");
                            HiddenField hdnCantidadAnterior = (HiddenField)item.FindControl("hdnCantidadAnterior");
                            decimal result;
                            if (chkActivo.Checked)
                            {
                                // The amount must be positive and at most the available quantity,
                                // or at most available plus the quantity this detail already held,
                                // from hdnCantidadAnterior as set by CargarInfoFactura. With 5
                                // available and 3 already held, up to 8 is accepted. The second
                                // test is only evaluated when the first fails.
                                if (decimal.TryParse(txtCantidad.Text, out result) && result > 0 && (result <= decimal.Parse(hdnCantidadDisponible.Value) || result <= decimal.Parse(hdnCantidadDisponible.Value) + decimal.Parse(hdnCantidadAnterior.Value)))
                                {
                                    DetallesXFacturaXAgregar.Add(int.Parse(hdnIdDetalleFactura.Value), decimal.Parse(txtCantidad.Text));
                                }
                                else
                                {
                                    this.lblSubdivisionError.Text = Resources.SupplyTrack.CompruebaEntrada + " " + chkActivo.Text + " " + Resources.SupplyTrack.CantidadInvalida;
                                    // On the first invalid row the static add dictionary is set to
                                    // null and nothing further is stored.
                                    DetallesXFacturaXAgregar = null;
                                    return;
                                }
                            }
                            else
                            {
                                // Unchecked rows are queued for removal with value 0.
                                DetallesXFacturaXEliminar.Add(int.Parse(hdnIdDetalleFactura.Value), 0);
                            }
                        }
                        else
                        {
                            CheckBox chkActivo = (CheckBox)item.FindControl("chkItemFactura");
                            HiddenField hdnCantidadDisponible = (HiddenField)item.FindControl("hdnCantidadDisponible");
                            HiddenField hdnIdDetalleFactura = (HiddenField)item.FindControl("hdnIdDetalleFactura");

                            if (chkActivo.Checked)
                            {
                                DetallesXFacturaXAgregar.Add(int.Parse(hdnIdDetalleFactura.Value), decimal.Parse(hdnCantidadDisponible.Value));
                            }
                            else
                            {
                                DetallesXFacturaXEliminar.Add(int.Parse(hdnIdDetalleFactura.Value), 0);
                            }
                        }
                    }

                    // Only the removal list is put in ViewState here; ActualizaPED reads it from
                    // there.
                    ViewState["DetallesXFacturaXEliminar"] = DetallesXFacturaXEliminar;

                    int numOfBulks = 0, localidTipoEmpaque = -1;
                    decimal grossWeigth = 0;

                    // Totals are computed from the selected quantities only; see
                    // ObtieneInfoDetalles.
                    ObtieneInfoDetalles(facturaTemp.IdFactura, ref numOfBulks, ref grossWeigth, ref localidTipoEmpaque, DetallesXFacturaXAgregar);

                    this.hdnIdBulkType.Value = localidTipoEmpaque.ToString();

                    // Same bulk-type choice as in btnContinueSubdivision_Click: the single shared
                    // active package type, else the "Bundle" entry.
                    if (localidTipoEmpaque > 0 && cbll.selectObjCatalogo(new Catalogo { IdCatalogo = localidTipoEmpaque }).Activo == true)
                        this.ddlTipoEmpaque.SelectedValue = this.hdnIdBulkType.Value;
                    else
                    {
                        Catalogo d = new Catalogo();
                        CatalogoBLL cat = new CatalogoBLL(iLogin);

                        d.IdDominio = 27;
                        d.Culture = iLogin.Culture;
                        IList<Catalogo> cata = cat.SelectCatOrdered(d);

                        foreach (Catalogo item in cata)
                        {
                            if (item.Nombre == "Bundle")
                            {
                                this.ddlTipoEmpaque.SelectedValue = item.IdCatalogo.ToString();
                            }
                        }
                    }
                    this.lblBulkTypeV.Text = localidTipoEmpaque > 0 ? cbll.selectObjCatalogo(new Catalogo { IdCatalogo = localidTipoEmpaque }).Nombre : string.Empty;
                    this.lblInvoiceBulksV.Text = int.Parse(numOfBulks.ToString()).ToString("#,##0");
                    this.txtReceivedBulks.Text = int.Parse(numOfBulks.ToString()).ToString("#,##0");

                    if (grossWeigth % 1 != 0)
                        this.txtGrossWeightReceived.Text = this.lblGrossWeightKgV.Text = decimal.Parse(grossWeigth.ToString()).ToString("#,##0.0000");
                    else
                        this.txtGrossWeightReceived.Text = this.lblGrossWeightKgV.Text = decimal.Parse(grossWeigth.ToString()).ToString("#,##0");

                    if ((grossWeigth * 2.20462m) % 1 != 0)
                        this.lblGrossWeightLbV.Text = decimal.Parse((grossWeigth * 2.20462m).ToString()).ToString("#,##0.0000");
                    else
                        this.lblGrossWeightLbV.Text = decimal.Parse((grossWeigth * 2.20462m).ToString()).ToString("#,##0");

                    // Sets hdnCloseAlert to "notclose", as btnApplyCabecera_Click also does.
                    hdnCloseAlert.Value = "notclose";
                }

            #endregion

                /// <summary>
                /// The shipments-number list is usable only when transfer is "1"; InsertaPED and
                /// ActualizaPED also store a shipments number only for a transfer.
                /// </summary>
                protected void ddlTransfer_SelectedIndexChanged(object sender, EventArgs e)
                {
                    if (ddlTransfer.SelectedValue == "1")                    
                        ddlShipmentsNumber.Enabled = true;                    
                    else
                        ddlShipmentsNumber.Enabled = false;               
                }

                /// <summary>
                /// Opens the entry management popup through the client function GestionarEntrada.
                /// Without a header, GenerarEntrada creates one first; if that fails the address
                /// stays empty and the function is still called with it.
                /// </summary>
                protected void btnGestionEntrada_Click(object sender, EventArgs e)
                {
                    if (!pAplicar)
                    {
                        return;
                    }
                    string url = "";
                    if (!string.IsNullOrEmpty(hdnIdPortEntry.Value))
                    {
                        if (this.OperationType == "I")
                        {
                            // The popup address carries OperationType=1 for "I" and 2 for anything
                            // else, plus the shipment id and the header id.
                            url = "../forms/Pag_PortEntry.aspx?OperationType=1&IdTrafico=" + this.IdShipmentTrafico + "&Id=" + hdnIdPortEntry.Value + "&MasterType=pop";
                        }
                        else
                        {
                            url = "../forms/Pag_PortEntry.aspx?OperationType=2&IdTrafico=" + this.IdShipmentTrafico + "&Id=" + hdnIdPortEntry.Value + "&MasterType=pop";
                        }
                    }
                    else
                    {
                        if (GenerarEntrada())
                        {
                            // hdnIdPortEntry now holds the id that GenerarEntrada found or
                            // created.
                            if (this.OperationType == "I")
                            {
                                url = "../forms/Pag_PortEntry.aspx?OperationType=1&IdTrafico=" + this.IdShipmentTrafico + "&Id=" + hdnIdPortEntry.Value + "&MasterType=pop";
                            }
                            else
                            {
                                url = "../forms/Pag_PortEntry.aspx?OperationType=2&IdTrafico=" + this.IdShipmentTrafico + "&Id=" + hdnIdPortEntry.Value + "&MasterType=pop";
                            }
                        }
                    }

                    this.Page.ClientScript.RegisterStartupScript(typeof(Page), "script", "GestionarEntrada('" + url + "');", true);
                }

                public void OcultaBotonGestion()
                {
                    this.btnGestionEntrada.Visible = false;
                }

                /// <summary>
                /// Returns the form to its empty state after a save: hidden ids are cleared so the
                /// next apply inserts a new detail, each dropdown goes to index 0, the "(---)"
                /// placeholder that the fill methods insert, labels and texts are emptied, and both
                /// image viewers go back to id -1.
                /// </summary>
                public void LimpiarCampos()
                {
                    hdnDamMat.Value =
                    hdnHazMat.Value = 
                    hdnIdBulkType.Value = 
                    hdnIdIMT.Value = 
                    hdnIdPortEntryDetail.Value =  
                    hdnIdSelectedEquipment.Value = 
                    hdnIdSelectedInvoice.Value = string.Empty;
                    this.ddlEquipment.SelectedIndex =
                    this.ddlInvoices.SelectedIndex =
                    this.ddlLocation.SelectedIndex =
                    this.ddlShipmentsNumber.SelectedIndex = 
                    this.ddlTransfer.SelectedIndex = 0;
                    this.lblBulkTypeV.Text =
                    this.lblCargoTypeV.Text =
                    this.lblEquipmentTypeV.Text =
                    this.lblGrossWeightKgV.Text =
                    this.lblGrossWeightLbV.Text =
                    this.lblIncotermV.Text =
                    this.lblInvoiceBulksV.Text =
                    this.lblInvoiceDateV.Text =
                    this.lblInvoiceValueV.Text =
                    this.lblOrderV.Text =
                    this.lblSupplierV.Text =  
                    this.txtGrossWeightReceived.Text =
                    this.txtReceivedBulks.Text =
                    this.txaBrands.InnerText =
                    this.txaDamagedComments.InnerText =
                    this.txaHazMatComments.InnerText =
                    this.lblSubdivisionError.Text = string.Empty;

                    this.divSubdivison.Visible = false;
                    this.ddlTipoEmpaque.SelectedValue = "-1";

                    //Warning: Se restablece el mensaje de notificación
                    this.lblErrorMerchandise.Text = string.Empty;

                    // Setting Checked in code raises no CheckedChanged event, so the comment
                    // boxes' disabled state is not changed here.
                    this.chkDamagedMat.Checked = chkHazMat.Checked = false;
                    this.ddlShipmentsNumber.Enabled = false;

                    /*Opciones de visualización de imágenes para el colapsable de equipos y materiales*/

                    CtrlVisorImagenesMat.properties(-1, "PED", Resources.SupplyTrack.Merchandise, false, 400, 130, "galleryLeft");
                    // The merchandise viewer is reset to id -1 and its images reloaded; the
                    // equipment viewer below gets the same treatment.
                    this.btnImagenMercancia.Attributes.Remove("onclick");
                    this.btnImagenMercancia.Visible = false;
                    this.imgCompartirMercancia.Visible = false;
                    CtrlVisorImagenesMat.LoadImages();

                    CtrlVisorImagenesEqu.properties(-1, "PEE", Resources.SupplyTrack.Equipment, false, 400, 130, "galleryLeft");
                    this.btnImagenEquipo.Attributes.Remove("onclick");
                    this.btnImagenEquipo.Visible = false;
                    this.imgCompartirEquipo.Visible = false;
                    CtrlVisorImagenesEqu.LoadImages();
                    /*End*/


                    this.btnDocumentaryAudit.Visible = false;
                    // Clears the arrival date and sets the calendar to DateTime.MinValue.
                    this.txtFecha.Text = string.Empty;
                    calStartDate.SelectedDate = DateTime.MinValue;
                }

                /// <summary>
                /// Inserting each item at position 0 in reverse order yields "(---)", Yes, No. The
                /// values -1, 1 and 0 are the ones InsertaPED and ActualizaPED map to null, true
                /// and false. Items are added to whatever the list already holds.
                /// </summary>
                private void LlenarDDLTransfer()
                {
                    ListItem itemSeleccionar = new ListItem("(---)", "-1");
                    ListItem itemYes = new ListItem(Resources.SupplyTrack.Yes, "1");
                    ListItem itemNo = new ListItem(Resources.SupplyTrack.No, "0");


                    this.ddlTransfer.Items.Insert(0, itemNo);
                    this.ddlTransfer.Items.Insert(0, itemYes);
                    this.ddlTransfer.Items.Insert(0, itemSeleccionar);


                }

                /// <summary>
                /// Same reverse insertion: "(---)" with -1, One with 1, Various with 2; the
                /// selected value is stored as ShipmentsNumber.
                /// </summary>
                private void LlenarDDLNumEmbarques()
                {
                    ListItem itemSeleccionar = new ListItem("(---)", "-1");
                    ListItem itemYes = new ListItem(Resources.SupplyTrack.One, "1");
                    ListItem itemNo = new ListItem(Resources.SupplyTrack.Various, "2");

                    this.ddlShipmentsNumber.Items.Insert(0, itemNo);
                    this.ddlShipmentsNumber.Items.Insert(0, itemYes);
                    this.ddlShipmentsNumber.Items.Insert(0, itemSeleccionar);
                }

                /// <summary>
                /// Binds the shipment's invoices with IdInvoiceXShipmentTrafico as value and the
                /// invoice number as text, then prepends "(---)" with -1. The operation type passed
                /// is always "I".
                /// </summary>
                public void LlenarDDLFacturas()
                {
                    ListItem itemSeleccionar = new ListItem("(---)", "-1");

                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    InvoiceXShipmentTraficoBLL ixstbll = new InvoiceXShipmentTraficoBLL(iLogin);
                    DataSet resultados = null;

                    SqlParameter[] prm = new SqlParameter[10];
                    prm[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
                    prm[1] = new SqlParameter("@Culture", SqlDbType.Text);
                    prm[2] = new SqlParameter("@OperationType", SqlDbType.Text);

                    // A shipment id that is not positive is sent as -1.
                    prm[0].Value = this.IdShipmentTrafico > 0 ? this.IdShipmentTrafico : -1;
                    prm[1].Value = iLogin.Culture;
                    prm[2].Value = "I";

                    resultados = ixstbll.GetInvoiceXShipmentTraficoXId(prm);

                    ddlInvoices.DataSource = resultados;
                    ddlInvoices.DataTextField = "NumeroFactura";
                    ddlInvoices.DataValueField = "IdInvoiceXShipmentTrafico";
                    ddlInvoices.DataBind();

                    ddlInvoices.Items.Insert(0, itemSeleccionar);
                }

                /// <summary>
                /// Binds the shipment's equipment from the first table returned, then prepends
                /// "(---)" with -1, which btnApplyMerchandise_Click rejects.
                /// </summary>
                public void LlenarDDLEquipos()
                {
                    ListItem itemSeleccionar = new ListItem("(---)", "-1");

                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    ShipmentTraficoEquipmentBLL stebll = new ShipmentTraficoEquipmentBLL(iLogin);
                    DataSet resultados = null;

                    SqlParameter[] prm = new SqlParameter[2];

                    prm[0] = new SqlParameter("@IdShipmentTrafico", SqlDbType.Int);
                    prm[1] = new SqlParameter("@Culture", SqlDbType.Text);

                    prm[0].Value = IdShipmentTrafico > 0 ? IdShipmentTrafico : -1;
                    prm[1].Value = this.Session["culture"].ToString();

                    resultados = stebll.SelectShipmentTraficoEquipment(prm);

                    ddlEquipment.DataSource = resultados.Tables[0];
                    ddlEquipment.DataTextField = "EquipmentNumber";
                    ddlEquipment.DataValueField = "IdShipmentEquipment";
                    ddlEquipment.DataBind();

                    ddlEquipment.Items.Insert(0, itemSeleccionar);
                }

                /// <summary>
                /// Binds the storehouses for IdLocation, so that property must be set first.
                /// </summary>
                private void LlenarDDLUbicacones()
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;

                    StorehouseBLL shbll = new StorehouseBLL(iLogin);
                    Storehouse finder = new Storehouse();
                    ListItem itemSeleccionar = new ListItem("(---)", "-1");

                    finder.Culture = iLogin.Culture;
                    finder.IdLocation = IdLocation;

                    ddlLocation.DataSource = shbll.Select(finder);
                    ddlLocation.DataTextField = "StoreHouseName";
                    ddlLocation.DataValueField = "IdStoreHouse";
                    ddlLocation.DataBind();

                    ddlLocation.Items.Insert(0, itemSeleccionar);
                }

                /// <summary>
                /// Fills every dropdown of the merchandise form; they should be filled before
                /// LlenarInfoPortEntry or LimpiarCampos select values, since a selected value has
                /// to match an existing item.
                /// </summary>
                public void CargarDDLMerchandise()
                {
                    LlenarDDLEquipos();
                    LlenarDDLFacturas();
                    LlenarDDLNumEmbarques();
                    LlenarDDLTransfer();
                    LlenarDDLUbicacones();
                    LoadDDLEmpaque();
                }

                /// <summary>
                /// Binds the packing types of catalog domain 27, showing Name when the session
                /// culture starts with "en" and Nombre otherwise; a culture string shorter than two
                /// characters makes Substring throw.
                /// </summary>
                private void LoadDDLEmpaque()
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    ListItem itemSeleccionar = new ListItem("(---)", "-1");

                    Catalogo finder = new Catalogo();
                    CatalogoBLL bll = new CatalogoBLL(iLogin);

                    finder.IdDominio = 27;
                    finder.Culture = iLogin.Culture;

                    ddlTipoEmpaque.DataSource = bll.SelectCatOrdered(finder);
                    if (Session["culture"].ToString().Substring(0, 2) == "en")
                        ddlTipoEmpaque.DataTextField = "Name";
                    else
                        ddlTipoEmpaque.DataTextField = "Nombre";
                    ddlTipoEmpaque.DataValueField = "IdCatalogo";
                    ddlTipoEmpaque.DataBind();

                    ddlTipoEmpaque.Items.Insert(0, itemSeleccionar);
                }

                /// <summary>
                /// Adds the invoice's bulk and weight totals into the ref arguments, so callers
                /// start them at 0. Without a dictionary the totals are the whole invoice's sums.
                /// With one, each listed detail contributes prorated values and unlisted details
                /// add nothing. idTipoEmpaque becomes the package type when all typed details share
                /// one, else -1.
                /// </summary>
                private void ObtieneInfoDetalles(int idFactura, ref int numBulks, ref decimal grossWeight, ref int idTipoEmpaque, Dictionary<int, decimal> ListaDetalleAgregar)
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    FacturaDetalleBLL fdbll = new FacturaDetalleBLL(iLogin);
                    FacturaDetalle finderDetalle = new FacturaDetalle();

                    IList<FacturaDetalle> detalles = fdbll.Select(new FacturaDetalleFinder { IdFactura = idFactura });
                    Dictionary<int, int> Id_Bultos = new Dictionary<int, int>();

                    foreach (FacturaDetalle item in detalles)
                    {
                        // Whole-invoice case: every detail's Bulks are summed.
                        if (ListaDetalleAgregar == null)
                            numBulks = numBulks + item.Bulks;
                        else
                        {
                            // Prorated case: bulks are the ceiling of quantity divided by
                            // CantidadUMC times Bulks. With CantidadUMC 100, Bulks 10 and a listed
                            // quantity of 25, ceiling(2.5) gives 3 bulks; details with no bulks or
                            // a quantity of 0 add none.
                            if (item.Bulks > 0)
                                if (ListaDetalleAgregar.Keys.Contains(item.IdDetalleFactura))
                                    if (ListaDetalleAgregar[item.IdDetalleFactura] > 0)
                                        numBulks = numBulks + (int)Math.Ceiling((ListaDetalleAgregar[item.IdDetalleFactura] / item.CantidadUMC) * item.Bulks);
                        }

                        // Whole-invoice case: every detail's TotalWeight is summed.
                        if (ListaDetalleAgregar == null)
                            grossWeight = grossWeight + item.TotalWeight;
                        else
                        {
                            // Prorated weight is TotalWeight divided by CantidadUMC times
                            // quantity: TotalWeight 500 with CantidadUMC 100 and quantity 25 adds
                            // 125.
                            if (item.TotalWeight > 0)
                                if (ListaDetalleAgregar.Keys.Contains(item.IdDetalleFactura))
                                    grossWeight = grossWeight + ((item.TotalWeight / item.CantidadUMC) * ListaDetalleAgregar[item.IdDetalleFactura]);
                        }

                        // Package types are counted over all invoice details, listed or not; null
                        // and non-positive types are ignored.
                        if (item.IdPackageType > 0 && item.IdPackageType != null)
                        {
                            if (Id_Bultos.ContainsKey((int)item.IdPackageType))
                                Id_Bultos[(int)item.IdPackageType] += 1;
                            else
                                Id_Bultos.Add((int)item.IdPackageType, 1);
                        }
                    }

                    // Exactly one distinct type is returned; none or several give -1.
                    if (Id_Bultos.Count == 1)
                    {
                        foreach (KeyValuePair<int, int> item in Id_Bultos)
                        {
                            idTipoEmpaque = item.Key;
                        }
                    }
                    else
                    {
                        idTipoEmpaque = -1;
                    }
                }

                /// <summary>
                /// Rebuilds the invoice panel for the detail in hdnIdPortEntryDetail, which must be
                /// set first; LlenarInfoPortEntry does so. It loads the detail's invoice
                /// merchandise record and subdivision rows, shows the invoice header data, computes
                /// totals from the saved quantities and rebuilds the repeater for "PI" or "IC",
                /// checking the rows this detail already uses.
                /// </summary>
                private void CargarInfoFactura()
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    CatalogoBLL cbll = new CatalogoBLL(iLogin);
                    EntidadBLL ebll = new EntidadBLL(iLogin);
                    FacturaBLL fbll = new FacturaBLL(iLogin);
                    FacturaDetalleBLL fdbll = new FacturaDetalleBLL(iLogin);
                    InvoiceMerchandiseTraficoBLL imtbll = new InvoiceMerchandiseTraficoBLL(iLogin);
                    InvoiceXShipmentTraficoBLL ixstbll = new InvoiceXShipmentTraficoBLL(iLogin);
                    InvoiceMerchandiseTrafico imtTemp = new InvoiceMerchandiseTrafico();
                    InvoiceSubdivisionTraficoBLL istbll = new InvoiceSubdivisionTraficoBLL(iLogin);
                    IList<FacturaDetalle> detallesTemp;
                    Factura facturaTemp = new Factura();
                    IList<InvoiceSubdivisionTrafico> detalles;
                    InvoiceXShipmentTrafico ixstTemp = new InvoiceXShipmentTrafico();
                    InvoiceSubdivisionTrafico tempSubdivision = new InvoiceSubdivisionTrafico();

                    // Both static dictionaries are reset; the add dictionary is replaced below by
                    // the saved quantities when there are any.
                    DetallesXFacturaXAgregar = new Dictionary<int, decimal>();
                    DetallesXFacturaXEliminar = new Dictionary<int, decimal>();

                    PortEntryDetailBLL pedbll2 = new PortEntryDetailBLL(iLogin);
                    PortEntryDetail pedTemp = pedbll2.SelectPortEntryDetailById(int.Parse(hdnIdPortEntryDetail.Value));

                    // The cast requires the detail to have an invoice merchandise record; its id
                    // goes to hdnIdIMT, which ActualizaPED writes back to the detail.
                    int idIMT = (int)pedTemp.IdInvoiceMerchandiseTrafico;
                    hdnIdIMT.Value = idIMT.ToString();

                    imtTemp = imtbll.SelectInvoiceMerchandiseTraficoById(idIMT);
                    detalles = istbll.SelectInvoiceSubdivisionTrafico(pedTemp.IdPortEntryDetail);
                    ixstTemp = ixstbll.SelectInvoiceXShipmentTraficoById(int.Parse(ddlInvoices.SelectedValue));
                    facturaTemp = fbll.SelectfacturaById(ixstTemp.IdInvoice);

                    IList<OrderXInvoiceXTrafico> order = new OrderXInvoiceXTraficoBLL(iLogin).SelectOITByIdInvoiceXShipmentTrafico(ixstTemp.IdInvoiceXShipmentTrafico);

                    // One order shows as a label; several are joined with commas into a hover
                    // flyout on a button, so "A" and "B" give "A,B"; with none both are hidden.
                    if (order.Count == 1 && !string.IsNullOrEmpty(order[0].OrderNumber))
                    {
                        this.lblOrderV.Text = order[0].OrderNumber;
                        this.lblOrderV.Visible = true;
                        this.btnOrderV.Visible = false;
                    }
                    else if (order.Count > 1)
                    {
                        string orderT = string.Empty;
                        foreach (OrderXInvoiceXTrafico item in order)
                        {
                            orderT += item.OrderNumber + ",";
                        }
                        orderT = orderT.Remove(orderT.Length - 1);

                        this.lblOrderV.Visible = false;
                        this.btnOrderV.Visible = true;
                        this.btnOrderV.Attributes.Add("onmouseover", "attachFlyoutOrderNumberM(this,'" + orderT + "');");
                    }
                    else
                    {
                        this.btnOrderV.Visible = false;
                        this.lblOrderV.Visible = false;
                    }

                    String Format = Session["culture"].ToString().Contains("en") ? "MM/dd/yyyy" : "dd/MM/yyyy";

                    this.lblInvoiceDateV.Text = facturaTemp.FechaFactura.HasValue ? facturaTemp.FechaFactura.Value.ToString(Format) : string.Empty;
                    this.lblIncotermV.Text = cbll.SelectIncoterm(facturaTemp.IdFactura).Name;
                    this.lblSupplierV.Text = ebll.SelectentityById(new EntidadFinder { IdEntidad = facturaTemp.IdProveedor })[0].NombreCorto;

                    int totalCantidad;
                    decimal totalPBKg;
                    int idTipoEmpaque;

                    if (facturaTemp.ValorDolar % 1 != 0)
                        this.lblInvoiceValueV.Text = decimal.Parse(facturaTemp.ValorDolar.ToString()).ToString("#,##0.0000") + " USD";
                    else
                        this.lblInvoiceValueV.Text = decimal.Parse(facturaTemp.ValorDolar.ToString()).ToString("#,##0") + " USD";

                    detallesTemp = fdbll.Select(new FacturaDetalleFinder { IdFactura = facturaTemp.IdFactura });
                    detallesTemp = detallesTemp.OrderBy(FacturaDetalle => FacturaDetalle.Item).ToList();

                    // Totals are recomputed when the mode is "FC" or the detail has saved rows.
                    // The saved quantities become the static add dictionary, so a following
                    // ActualizaPED writes the same amounts back unless btnApplyItemsMerch_Click
                    // replaces the dictionary first.
                    if (imtTemp.InvoiceSubdivision == "FC" || detalles.Count > 0)
                    {
                        totalCantidad = 0;
                        totalPBKg = 0;
                        idTipoEmpaque = -1;

                        Dictionary<int, decimal> DetallesAgregados = new Dictionary<int, decimal>();

                        foreach (InvoiceSubdivisionTrafico lpd in detalles)
                        {
                            DetallesAgregados.Add(lpd.IdInvoiceDetail, lpd.QuantityRequired);
                        }

                        DetallesXFacturaXAgregar = DetallesAgregados;

                        // For "FC", if any saved quantity is below its invoice quantity the
                        // warning is shown and totals are prorated; otherwise the whole invoice's
                        // totals are used. Invoice details without a saved row do not trigger the
                        // warning.
                        if (imtTemp.InvoiceSubdivision == "FC")
                        {
                            bool flag = false;
                            foreach (FacturaDetalle temp in detallesTemp)
                            {
                                FacturaDetalle currentdetalle = temp;
                                if (DetallesAgregados.Keys.Contains(currentdetalle.IdDetalleFactura))
                                {
                                    if (DetallesAgregados[currentdetalle.IdDetalleFactura] < currentdetalle.CantidadUMC)
                                        flag = true;
                                }
                            }

                            if (flag)
                            {
                                this.lblSubdivisionError.Text = Resources.SupplyTrack.CautionSubdivisionCompleta;
                                ObtieneInfoDetalles(facturaTemp.IdFactura, ref totalCantidad, ref totalPBKg, ref idTipoEmpaque, DetallesAgregados);
                            }
                            else
                            {
                                ObtieneInfoDetalles(facturaTemp.IdFactura, ref totalCantidad, ref totalPBKg, ref idTipoEmpaque, null);
                            }
                        }
                        else
                            ObtieneInfoDetalles(facturaTemp.IdFactura, ref totalCantidad, ref totalPBKg, ref idTipoEmpaque, DetallesAgregados);

                        this.hdnIdBulkType.Value = idTipoEmpaque.ToString();
                        if (idTipoEmpaque > 0 && cbll.selectObjCatalogo(new Catalogo { IdCatalogo = idTipoEmpaque }).Activo == true)
                            this.ddlTipoEmpaque.SelectedValue = this.hdnIdBulkType.Value;
                        else
                        {
                            Catalogo d = new Catalogo();
                            CatalogoBLL cat = new CatalogoBLL(iLogin);
                            d.IdDominio = 27;
                            d.Culture = iLogin.Culture;
                            IList<Catalogo> cata = cat.SelectCatOrdered(d);
                            foreach (Catalogo item in cata)
                            {
                                if (item.Nombre == "Bundle")
                                {
                                    this.ddlTipoEmpaque.SelectedValue = item.IdCatalogo.ToString();
                                }
                            }
                        }
                        this.lblBulkTypeV.Text = idTipoEmpaque > 0 ? cbll.selectObjCatalogo(new Catalogo { IdCatalogo = idTipoEmpaque }).Nombre : string.Empty;
                        this.lblInvoiceBulksV.Text = int.Parse(totalCantidad.ToString()).ToString("#,##0");
                        this.txtReceivedBulks.Text = int.Parse(totalCantidad.ToString()).ToString("#,##0");

                        if (totalPBKg % 1 != 0)
                        {
                            this.lblGrossWeightKgV.Text = this.txtGrossWeightReceived.Text = decimal.Parse(totalPBKg.ToString()).ToString("#,##0.0000");
                        }
                        else
                        {
                            this.lblGrossWeightKgV.Text = this.txtGrossWeightReceived.Text = decimal.Parse(totalPBKg.ToString()).ToString("#,##0");
                        }

                        if (totalPBKg * 2.20462m % 1 != 0)
                        {
                            this.lblGrossWeightLbV.Text = decimal.Parse((totalPBKg * 2.20462m).ToString()).ToString("#,##0.0000");
                        }
                        else
                        {
                            this.lblGrossWeightLbV.Text = decimal.Parse((totalPBKg * 2.20462m).ToString()).ToString("#,##0");
                        }
                    }

                    String CantidadOriginalFormat;
                    String CantidadAvaiableFormat;
                    int counter = 0;

                    // Only "PI" and "IC" rebuild the repeater; "FC" hides it, and any other value
                    // leaves it as it was.
                    switch (imtTemp.InvoiceSubdivision)
                    {
                        case "FC":
                            this.divSubdivison.Visible = false;
                            break;
                        case "PI":
                            DataTable dtProductos = new DataTable();
                            dtProductos.Columns.AddRange(new DataColumn[5] { new DataColumn("CantidadOriginal", typeof(string)),
                                                                new DataColumn("Item", typeof(string)),
                                                                new DataColumn("Cantidad",typeof(string)),
                                                                new DataColumn("IdInvoiceDetail",typeof(string)),
                                                                new DataColumn("CantidadActual",typeof(string))});

                            // Rows follow invoice item order, with original and available amounts
                            // shown with four decimals only when fractional.
                            foreach (FacturaDetalle temp in detallesTemp)
                            {
                                tempSubdivision.IdInvoiceDetail = temp.IdDetalleFactura;
                                tempSubdivision.IdPortEntryDetail = pedTemp.IdPortEntryDetail;
                                decimal CantidadOriginal = temp.CantidadUMC;

                                // Unlike btnContinueSubdivision_Click, this uses the variant of
                                // the unassigned-quantity query that is also given this detail's
                                // id; negative results are clamped to 0.
                                decimal QtyAct = istbll.SelectCantidadSinAsignarConDetalle(tempSubdivision);

                                if (QtyAct <= 0)
                                    QtyAct = 0;

                                if (CantidadOriginal % 1 != 0)
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0.0000");
                                else
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0");

                                if (QtyAct % 1 != 0)
                                    CantidadAvaiableFormat = decimal.Parse(QtyAct.ToString()).ToString("#,##0.0000");
                                else
                                    CantidadAvaiableFormat = decimal.Parse(QtyAct.ToString()).ToString("#,##0");

                                dtProductos.Rows.Add(CantidadOriginalFormat, "Item " + temp.Item + " / " + Resources.SupplyTrack.CantOriginal + " " + CantidadOriginalFormat + " / ", CantidadAvaiableFormat, temp.IdDetalleFactura.ToString(), 0.ToString());
                            }

                            this.repeaterFacturaSubdivion.DataSource = dtProductos;
                            this.repeaterFacturaSubdivion.DataBind();
                            this.divSubdivison.Visible = true;

                            counter = dtProductos.Rows.Count;

                            foreach (RepeaterItem itemR in this.repeaterFacturaSubdivion.Items)
                            {
                                TextBox txtCantidad = (TextBox)itemR.FindControl("txtCantidadItem");
                                CheckBox chkActivo = (CheckBox)itemR.FindControl("chkItemFactura");
                                HiddenField hdnCantidadDisponible = (HiddenField)itemR.FindControl("hdnCantidadDisponible");
                                HiddenField hdnCantidadOriginal = (HiddenField)itemR.FindControl("hdnCantidadOriginal");
                                Label lblCantidadNuevaVal = (Label)itemR.FindControl("lblCantidadNuevaVal");

                                if (decimal.Parse(hdnCantidadDisponible.Value) < 1)
                                {
                                    chkActivo.Checked = false;
                                    chkActivo.Enabled = false;
                                    txtCantidad.Enabled = false;
                                }

                                // The box is prefilled with the available amount; the
                                // saved-quantity loop below overwrites it for rows this detail
                                // already uses.
                                if (decimal.Parse(hdnCantidadDisponible.Value) % 1 != 0)
                                    txtCantidad.Text = decimal.Parse(hdnCantidadDisponible.Value).ToString("#,##0.0000");
                                else
                                    txtCantidad.Text = decimal.Parse(hdnCantidadDisponible.Value).ToString("#,##0");
                            }
                            break;
                        // Same rows as "PI", but the quantity box is hidden, so checked rows are
                        // taken whole.
                        case "IC":
                            DataTable dtProducts = new DataTable();
                            dtProducts.Columns.AddRange(new DataColumn[5] { new DataColumn("CantidadOriginal", typeof(string)),
                                                                new DataColumn("Item", typeof(string)),
                                                                new DataColumn("Cantidad",typeof(string)),
                                                                new DataColumn("IdInvoiceDetail",typeof(string)),
                                                                new DataColumn("CantidadActual",typeof(string))});

                            foreach (FacturaDetalle temp in detallesTemp)
                            {
                                tempSubdivision.IdInvoiceDetail = temp.IdDetalleFactura;
                                tempSubdivision.IdPortEntryDetail = pedTemp.IdPortEntryDetail;
                                decimal CantidadOriginal = temp.CantidadUMC;

                                decimal QtyAct = istbll.SelectCantidadSinAsignarConDetalle(tempSubdivision);

                                if (QtyAct <= 0)
                                    QtyAct = 0;

                                if (CantidadOriginal % 1 != 0)
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0.0000");
                                else
                                    CantidadOriginalFormat = decimal.Parse(CantidadOriginal.ToString()).ToString("#,##0");

                                if (QtyAct % 1 != 0)
                                    CantidadAvaiableFormat = decimal.Parse(QtyAct.ToString()).ToString("#,##0.0000");
                                else
                                    CantidadAvaiableFormat = decimal.Parse(QtyAct.ToString()).ToString("#,##0");

                                dtProducts.Rows.Add(CantidadOriginalFormat, "Item " + temp.Item + " / " + Resources.SupplyTrack.CantOriginal + " " + CantidadOriginalFormat + " / ", CantidadAvaiableFormat, temp.IdDetalleFactura.ToString(), 0.ToString());
                            }

                            this.repeaterFacturaSubdivion.DataSource = dtProducts;
                            this.repeaterFacturaSubdivion.DataBind();

                            counter = dtProducts.Rows.Count;

                            foreach (RepeaterItem itemR in this.repeaterFacturaSubdivion.Items)
                            {
                                TextBox txtCantidad = (TextBox)itemR.FindControl("txtCantidadItem");
                                CheckBox chkActivo = (CheckBox)itemR.FindControl("chkItemFactura");
                                HiddenField hdnCantidadDisponible = (HiddenField)itemR.FindControl("hdnCantidadDisponible");
                                HiddenField hdnCantidadOriginal = (HiddenField)itemR.FindControl("hdnCantidadOriginal");
                                Label lblCantidadNuevaVal = (Label)itemR.FindControl("lblCantidadNuevaVal");

                                if (decimal.Parse(hdnCantidadDisponible.Value) < 1)
                                {
                                    chkActivo.Checked = false;
                                    chkActivo.Enabled = false;
                                }

                                txtCantidad.Visible = false;
                            }
                            this.divSubdivison.Visible = true;
                            break;
                    }

                    if (imtTemp.InvoiceSubdivision != "FC")
                    {
                        //conteo y pooner al header
                        int countertfortheheader = 0;
                        // For each saved row, the matching repeater row is checked when it still
                        // has available quantity, its previous quantity goes into
                        // hdnCantidadAnterior for the validation in btnApplyItemsMerch_Click, and
                        // its box shows the saved amount.
                        foreach (InvoiceSubdivisionTrafico item in detalles)
                        {
                            InvoiceSubdivisionTrafico currentlsd = item;

                            foreach (RepeaterItem itemR in this.repeaterFacturaSubdivion.Items)
                            {
                                TextBox txtCantidad = (TextBox)itemR.FindControl("txtCantidadItem");
                                CheckBox chkActivo = (CheckBox)itemR.FindControl("chkItemFactura");
                                HiddenField hdnCantidadDisponible = (HiddenField)itemR.FindControl("hdnCantidadDisponible");
                                HiddenField hdnIdDetalleFactura = (HiddenField)itemR.FindControl("hdnIdDetalleFactura");
                                HiddenField hdnCantidadAnterior = (HiddenField)itemR.FindControl("hdnCantidadAnterior");

                                if (currentlsd.IdInvoiceDetail == int.Parse(hdnIdDetalleFactura.Value))
                                {
                                    if (decimal.Parse(hdnCantidadDisponible.Value) > 0)
                                    {
                                        chkActivo.Checked = true;
                                        countertfortheheader++;
                                    }

                                    // Kept unformatted, so btnApplyItemsMerch_Click can add it to
                                    // the available amount with decimal.Parse.
                                    hdnCantidadAnterior.Value = currentlsd.QuantityRequired.ToString();
                                    if (currentlsd.QuantityRequired % 1 != 0)
                                        txtCantidad.Text = decimal.Parse(currentlsd.QuantityRequired.ToString()).ToString("#,##0.0000");
                                    else
                                        txtCantidad.Text = decimal.Parse(currentlsd.QuantityRequired.ToString()).ToString("#,##0");
                                }
                            }
                        }

                        // When every listed row ended up checked, the header's check-all box is
                        // ticked too; Controls[0] is taken as the header item, so the repeater
                        // needs a header template containing chkAllHeader.
                        if (counter == countertfortheheader)
                        {
                            CheckBox chkAll = (CheckBox)this.repeaterFacturaSubdivion.Controls[0].Controls[0].FindControl("chkAllHeader");
                            chkAll.Checked = true;
                        }
                    }
                }

                /// <summary>
                /// Inserts one subdivision row linking an invoice detail and quantity to a port
                /// entry detail and to the invoice merchandise record in hdnIdIMT. Errors are shown
                /// in lblErrorMerchandise rather than thrown, so callers carry on with the next
                /// row.
                /// </summary>
                private void NuevaInvoiceSubdivisionTrafico(int idInvoiceDetail, decimal Qty, int IdPortEntryDetail)
                {
                    try
                    {
                        LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                        InvoiceSubdivisionTraficoBLL istbll = new InvoiceSubdivisionTraficoBLL(iLogin);
                        InvoiceSubdivisionTrafico istTemp = new InvoiceSubdivisionTrafico();

                        istTemp.IdInvoiceMerchandiseTrafico = int.Parse(hdnIdIMT.Value);
                        istTemp.IdInvoiceDetail = idInvoiceDetail;
                        istTemp.QuantityRequired = Qty;
                        istTemp.CreationDate = DateTime.Now;
                        istTemp.ModifiedDate = DateTime.Now;
                        istTemp.ModifiedUser = iLogin.Login;
                        istTemp.IdPortEntryDetail = IdPortEntryDetail;

                        istbll.Insert(istTemp);
                    }
                    catch (Exception ex)
                    {
                        lblErrorMerchandise.Text = ex.Message;
                    }
                }

                /// <summary>
                /// Makes sure a port entry header exists and returns true with its id in
                /// hdnIdPortEntry. An existing header is reused as is; otherwise one is created
                /// from this control's header inputs, events are raised, the shipment's status is
                /// assigned and the header values are copied to the comparison hidden fields. Any
                /// exception puts its message in lblErrorMerchandise and returns false.
                /// </summary>
                private bool GenerarEntrada()
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    try
                    {
                        ShipmentTraficoBLL bllShipment = new ShipmentTraficoBLL(iLogin);
                        ShipmentTrafico objShipmentTrafico = new ShipmentTrafico();
                        PortEntryBLL portEntryBLL = new PortEntryBLL(iLogin);
                        PortEntry portentry = new PortEntry();

                        int existsId = portEntryBLL.ExistsPortEntryByShipmentTrafico(this.IdShipmentTrafico);
                        if (existsId > 0)
                        {
                            hdnIdPortEntry.Value = existsId.ToString();
                            return true;
                        }
                        else
                        {
                            objShipmentTrafico = bllShipment.SelectShipmentByID(this.IdShipmentTrafico);
                            portentry.IdShipmentTrafico = objShipmentTrafico.IdShipmentTrafico;
                            portentry.Number = objShipmentTrafico.TrackingNumber;
                            portentry.IdCompany = iLogin.IdCompany;

                            // The receiver is the user picked in the autocomplete, or the current
                            // login when none is picked.
                            if (!string.IsNullOrEmpty(this.txtAutoUser.valueID))
                            {
                                portentry.IdReceivedBy = txtAutoUser.valueID;
                            }
                            else
                            {
                                portentry.IdReceivedBy = iLogin.Login;
                            }

                            if (!string.IsNullOrEmpty(txtFecha.Text))
                            {
                                portentry.ArrivalDate = DateTime.Parse(txtFecha.Text);
                            }
                            else
                            {
                                portentry.ArrivalDate = null;
                            }

                            // Empty inputs are stored as null rather than as empty strings.
                            portentry.GeneralComments = (!string.IsNullOrEmpty(txaComentariosGenerales.InnerText)) ? txaComentariosGenerales.InnerText : null;
                            portentry.MaterialDescription = (!string.IsNullOrEmpty(txaDescripcionMercancia.InnerText)) ? txaDescripcionMercancia.InnerText : null;
                            // The discrepancy comes from the company's settings, not from the
                            // radio list.
                            portentry.MaterialQtyDiscr = new SettingsBLL(iLogin).SelectDiscrepancia(iLogin.IdCompany); /* Default value */
                            portentry.CreationDate = DateTime.Now;
                            portentry.ModifiedDate = DateTime.Now;
                            portentry.Reference = (!string.IsNullOrEmpty(txtReferencia.Text)) ? txtReferencia.Text : null;

                            // The returned id is written as text; the later steps parse it back
                            // from the hidden field.
                            hdnIdPortEntry.Value = portEntryBLL.Insert(portentry).ToString();

                            using (PortEntryCreated item = new PortEntryCreated { idPortEntry = int.Parse(hdnIdPortEntry.Value) });

                            ShipmentTraficoBLL.AsignarEstatusTrafico(IdShipmentTrafico);

                            using(ShipmentCreatedHeader item2 = new ShipmentCreatedHeader { IdShipmentTrafico = IdShipmentTrafico});


                            if (!string.IsNullOrEmpty(hdnIdPortEntry.Value) && int.Parse(hdnIdPortEntry.Value) > 0)
                            {
                                hdnCreatedBy.Value = txtAutoUser.Text;
                                hdnReference.Value = txtReferencia.Text;
                                hdnDiscrepancy.Value = rblMaterialQtyDiscr.SelectedValue;
                                // Formats the date as dd/MM/yyyy; when the text is empty the null
                                // argument formats to an empty string.
                                hdnArrivalDate.Value = string.Format("{0:dd/MM/yyyy}", (!string.IsNullOrEmpty(txtFecha.Text)) ? DateTime.Parse(txtFecha.Text) : (DateTime?)null);
                                hdnMatDescription.Value = txaDescripcionMercancia.Value;
                                hdnGeneralDesc.Value = txaComentariosGenerales.Value;                              
                            }

                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        lblErrorMerchandise.Text = ex.Message;
                        return false;
                    }
                }

                /// <summary>
                /// Weight entered in pounds is divided by 2.20462, so 22.0462 lb gives 10 kg;
                /// kilograms pass through. An empty box gives 0, and decimal.Parse uses the current
                /// culture and accepts group separators.
                /// </summary>
                private decimal ObtienePesoBrutoKg()
                {
                    if (!rdbLibras.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtGrossWeightReceived.Text))
                        {
                            return decimal.Parse(txtGrossWeightReceived.Text);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtGrossWeightReceived.Text))
                        {
                            return decimal.Parse(txtGrossWeightReceived.Text) / 2.20462m;
                        }
                        else
                        {
                            return 0;
                        }
                    }

                }

                /// <summary>
                /// Mirror of ObtienePesoBrutoKg: kilograms are multiplied by 2.20462, pounds pass
                /// through, and an empty box gives 0.
                /// </summary>
                private decimal ObtienePesoBrutoLb()
                {
                    if (rdbLibras.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtGrossWeightReceived.Text))
                        {
                            return decimal.Parse(txtGrossWeightReceived.Text);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtGrossWeightReceived.Text))
                        {
                            return decimal.Parse(txtGrossWeightReceived.Text) * 2.20462m;
                        }
                        else
                        {
                            return 0;
                        }
                    }

                }

                /// <summary>
                /// Fills grdMerchandise with the shipment's merchandise rows, inserting a subtotal
                /// row after each invoice's group. Subtotal rows are marked by IdPortEntryDetail
                /// int.MinValue, styled grey without action buttons, and their bulks cell turns red
                /// when it differs from the invoice's total bulks. It also records whether any
                /// invoice row exists.
                /// </summary>
                public void LlenarGridMerchandise()
                {

                    #region NewCode

                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    InvoiceMerchandiseTraficoBLL portEntryDetailBLL = new InvoiceMerchandiseTraficoBLL(iLogin);

                    SqlParameter[] prm = new SqlParameter[2];

                    prm[0] = new SqlParameter("@IdShipmentTrafico", IdShipmentTrafico);
                    prm[1] = new SqlParameter("@Culture", this.Session["culture"].ToString());

                    DataSet ds = portEntryDetailBLL.SelectShipmentTraficoMerchandise(prm);
                    DataTable dt1 = ds.Tables[0];

                    // Writes the empty flag to ViewState and updates the send button at once
                    // through checkInvoices.
                    if (ds.Tables[0].Rows.Count < 1)
                    {
                        emptyInvoices = true;
                        ViewState["hasEmptyInvoices"] = "1";
                        checkInvoices();
                    }
                    else {
                        emptyInvoices = false;
                        ViewState["hasEmptyInvoices"] = "0";
                        checkInvoices();
                    }


                    if (dt1.Rows.Count > 0)
                    {
                        int total = 0;
                        // The loop expects rows grouped by invoice number and grows the table as
                        // it inserts subtotals. For invoices A(2), A(3), B(4): a subtotal of 5
                        // goes in at position 2, the index skips past it, B adds 4, and a final
                        // subtotal of 4 is appended, giving A, A, 5, B, 4 with subtotal positions
                        // 2 and 4.
                        string currentnum = dt1.Rows[0]["NumeroFactura"].ToString().Trim();
                        IList<int> dataRows = new List<int>();

                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            if (dt1.Rows[i]["NumeroFactura"].ToString().Trim() != currentnum)
                            {
                                DataRow totalfortable = dt1.NewRow();
                                totalfortable["IdPortEntryDetail"] = int.MinValue;
                                totalfortable["BultosRecibidos"] = total;
                                totalfortable["TipoBulto"] = Resources.SupplyTrack.TotalBulksReceived;
                                dt1.Rows.InsertAt(totalfortable, i);
                                dataRows.Add(i);
                                total = 0;
                                totalfortable = null;
                                // After inserting, the next row is the first of the new invoice;
                                // the index moves onto it so its bulks start the new total.
                                currentnum = dt1.Rows[i + 1]["NumeroFactura"].ToString().Trim();
                                i++;
                            }

                            if (dt1.Rows[i]["BultosRecibidos"].ToString() != "")
                            {
                                total += int.Parse(dt1.Rows[i]["BultosRecibidos"].ToString());
                            }
                            else
                            {
                                total = 0;
                            }

                            // The last data row always gets a closing subtotal after it.
                            if (i == (dt1.Rows.Count - 1))
                            {
                                DataRow totalfortable = dt1.NewRow();
                                totalfortable["IdPortEntryDetail"] = int.MinValue;
                                totalfortable["BultosRecibidos"] = total;
                                totalfortable["TipoBulto"] = Resources.SupplyTrack.TotalBulksReceived;
                                dataRows.Add(i + 1);
                                dt1.Rows.InsertAt(totalfortable, (i + 1));
                                totalfortable = null;
                                i++;
                            }

                        }

                        // Keeps only the first space-separated token of each invoice number for
                        // display; the subtotal rows have no number and end up empty.
                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            string numbertemp = item["NumeroFactura"].ToString();
                            string[] da3 = numbertemp.Split(new[] { ' ' });
                            item["NumeroFactura"] = da3[0];

                        }

                        dt1 = ds.Tables[0];
                        grdMerchandise.DataSource = dt1;
                        grdMerchandise.DataBind();

                        foreach (int i in dataRows)
                        {
                            ((GridView)grdMerchandise).Rows[i].BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
                            ((Button)((GridView)grdMerchandise).Rows[i].Cells[12].FindControl("btnDeleteMerchandise")).Visible = false;
                            ((LinkButton)((GridView)grdMerchandise).Rows[i].Cells[11].FindControl("lkbDividir")).Visible = false;
                            ((LinkButton)((GridView)grdMerchandise).Rows[i].Cells[1].FindControl("lkbSelectMerch")).Visible = false;//linkbutton
                            // Positions recorded in the table are used directly as GridView row
                            // indexes. Borders are removed from cells 1 to 8 and 10 to 12, so
                            // among cells 0 to 12 only 0 and 9, the bulks cell, keep them.
                            for (int j = 1; j < 9; j++)
                            {
                                ((GridView)grdMerchandise).Rows[i].Cells[j].BorderStyle = BorderStyle.None;
                            }

                            for (int j = 10; j < 13; j++)
                            {
                                ((GridView)grdMerchandise).Rows[i].Cells[j].BorderStyle = BorderStyle.None;
                            }
                            
                            // The invoice number comes from the row just above, the last data row
                            // of the group; its first token is looked up, and the invoice's
                            // declared bulks are compared with the received subtotal. An invoice
                            // declaring 10 bulks with 9 received turns the cell red.
                            HiddenField currenthidden = (HiddenField)((GridView)grdMerchandise).Rows[i - 1].Cells[3].FindControl("lblNFactura");
                            string currentbill = currenthidden.Value;
                            int bultos = 0;
                            decimal peso = 0;
                            int idTemp = -1;
                            string[] lblWithoutSpaces = currentbill.Split(new[] { ' ' });
                            
                            ObtieneInfoDetalles(new FacturaBLL(iLogin).SelectfacturaByNumber(lblWithoutSpaces[0]).IdFactura, ref bultos, ref peso, ref idTemp, null);
                            
                            if (bultos != int.Parse(((Label)((GridView)grdMerchandise).Rows[i].Cells[9].FindControl("lblBultos")).Text))
                                ((GridView)grdMerchandise).Rows[i].Cells[9].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                    else
                    {
                        // With no rows the grid is bound to null and shows its empty state.
                        grdMerchandise.DataSource = null;
                        grdMerchandise.DataBind();
                    }

                    #endregion
                }

                /// <summary>
                /// Fills grdEntrada with the same query as LlenarGridMerchandise, without
                /// subtotals. The invoices column header reads the provider-invoice text when the
                /// invoices come from two or more suppliers, and invoice numbers are cut to their
                /// first token only when there is a single supplier.
                /// </summary>
                public void LlenarGridEntrada()
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    InvoiceMerchandiseTraficoBLL portEntryDetailBLL = new InvoiceMerchandiseTraficoBLL(iLogin);

                    SqlParameter[] prm = new SqlParameter[2];

                    prm[0] = new SqlParameter("@IdShipmentTrafico", IdShipmentTrafico);
                    prm[1] = new SqlParameter("@Culture", this.Session["culture"].ToString());

                    DataSet ds = portEntryDetailBLL.SelectShipmentTraficoMerchandise(prm);
                    if (ds.Tables[0].Rows.Count < 1)
                    {
                        emptyInvoices = true;
                        ViewState["hasEmptyInvoices"] = "1";
                        checkInvoices();
                    }
                    else {
                        emptyInvoices = false;
                        ViewState["hasEmptyInvoices"] = "0";
                        checkInvoices();
                    }


                    // Supplier ids are gathered as a semicolon-terminated list; the split leaves
                    // one trailing empty element, so more than two elements means at least two
                    // suppliers. "5;" splits into two elements, one supplier, and "5;7;" into
                    // three.
                    string lblStr = string.Empty;
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        FacturaBLL bll = new FacturaBLL(iLogin);
                        string numbertemp = item["NumeroFactura"].ToString();
                        string[] da3 = numbertemp.Split(new[] { ' ' });

                        Factura obj_fac = bll.SelectFacturaNumerofactura(da3[0]);

                        if (!lblStr.Contains(obj_fac.IdProveedor.ToString()))
                        {
                            lblStr += obj_fac.IdProveedor.ToString() + ";";
                        }
                    }

                    string numbertemp2 = lblStr;
                    string[] da5 = numbertemp2.Split(new[] { ';' });

                    // si hay mas de dos proveedores entonces texto cambia
                    if (da5.ToList().Count > 2)
                    {
                        grdEntrada.Columns[3].HeaderText = Resources.SupplyTrack.invoiceProvider;
                    }
                    else
                    {
                        grdEntrada.Columns[3].HeaderText = Resources.SupplyTrack.Invoices;
                    }

                    // verificaprovedor repeats the query and the supplier count made above.
                    if (!verificaprovedor())
                    {

                        foreach (DataRow item in ds.Tables[0].Rows)
                        {
                            string numbertemp = item["NumeroFactura"].ToString();
                            string[] da3 = numbertemp.Split(new[] { ' ' });
                             item["NumeroFactura"] = da3[0];

                        }
                    }


                    grdEntrada.DataSource = ds;
                    grdEntrada.DataBind();
                }


                /// <summary>
                /// Returns the IdFactura of the invoice found for the last row, or 0 when there are
                /// no rows; lblStr stays empty, so every row passes the check and overwrites the
                /// result.
                /// </summary>
                public int encuentraprovedor() {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    InvoiceMerchandiseTraficoBLL portEntryDetailBLL = new InvoiceMerchandiseTraficoBLL(iLogin);

                    SqlParameter[] prm = new SqlParameter[2];

                    prm[0] = new SqlParameter("@IdShipmentTrafico", IdShipmentTrafico);
                    prm[1] = new SqlParameter("@Culture", this.Session["culture"].ToString());

                    DataSet ds = portEntryDetailBLL.SelectShipmentTraficoMerchandise(prm);
                      

                    string lblStr = string.Empty;
                    FacturaBLL bll = new FacturaBLL(iLogin);
                    int idprovedor = 0; 

                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        string[] bl2 = item["NumeroFactura"].ToString().Split(new[] { ' ' });
                        Factura obj_fac = bll.SelectFacturaNumerofactura(bl2[0]);

                        if (!lblStr.Contains(obj_fac.IdFactura.ToString()))
                        {
                            idprovedor = obj_fac.IdFactura;
                        }
                    }

                    return idprovedor;
                }

                /// <summary>
                /// True when the shipment's invoices belong to two or more suppliers, counted as in
                /// LlenarGridEntrada.
                /// </summary>
                public bool verificaprovedor()
                {
                    bool stringcompany = false;
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    InvoiceMerchandiseTraficoBLL portEntryDetailBLL = new InvoiceMerchandiseTraficoBLL(iLogin);

                    SqlParameter[] prm = new SqlParameter[2];

                    prm[0] = new SqlParameter("@IdShipmentTrafico", IdShipmentTrafico);
                    prm[1] = new SqlParameter("@Culture", this.Session["culture"].ToString());

                    DataSet ds = portEntryDetailBLL.SelectShipmentTraficoMerchandise(prm);


                    string lblStr = string.Empty;
                    FacturaBLL bll = new FacturaBLL(iLogin);

                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        string numbertemp = item["NumeroFactura"].ToString();
                        string[] da3 = numbertemp.Split(new[] { ' ' });

                        Factura obj_fac = bll.SelectFacturaNumerofactura(da3[0]);

                        if (!lblStr.Contains(obj_fac.IdProveedor.ToString()))
                        {
                            lblStr += obj_fac.IdProveedor.ToString() + ";";
                        }
                    }

                    string numbertemp2 = lblStr;
                    string[] da5 = numbertemp2.Split(new[] { ';' });


                    if (da5.ToList().Count > 2)
                    {
                        stringcompany = true;
                    }

                    return stringcompany;
                }

                /// <summary>
                /// Loads a saved detail into the merchandise form for editing. It stores the detail
                /// and header ids, selects the equipment and the invoice and runs their change
                /// handlers, with CargarInfo set so CargarInfoFactura rebuilds the invoice panel,
                /// then fills bulks, packing, location, flags, comments, weight, transfer and the
                /// image viewers, and shows the audit button by role.
                /// </summary>
                public void LlenarInfoPortEntry(int idPortEntryDetail)
                {
                    bool flag = true;
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    hdnIdPortEntryDetail.Value = idPortEntryDetail.ToString();

                    PortEntryDetailBLL pedBLL = new PortEntryDetailBLL(iLogin);
                    PortEntryDetail pedObj = new PortEntryDetail();

                    pedObj = pedBLL.SelectPortEntryDetailById(idPortEntryDetail);
                    hdnIdPortEntry.Value = pedObj.IdPortEntry.ToString();

                    if (pedObj.IdShipmentEquipment != null)
                    {
                        this.ddlEquipment.SelectedValue = pedObj.IdShipmentEquipment.Value.ToString();
                        // Calling the handler directly fills the cargo and equipment type labels
                        // as a user selection would.
                        ddlEquipment_SelectedIndexChanged(this.ddlEquipment, new EventArgs());
                    }

                    if (pedObj.IdInvoiceMerchandiseTrafico != null)
                    {
                        InvoiceMerchandiseTraficoBLL imtbll = new InvoiceMerchandiseTraficoBLL(iLogin);
                        int? IdInvoiceXShipmentTrafico = imtbll.SelectInvoiceMerchandiseTraficoById((int)pedObj.IdInvoiceMerchandiseTrafico).IdInvoiceXShipmentTrafico;

                        if (IdInvoiceXShipmentTrafico != null)
                            this.ddlInvoices.SelectedValue = IdInvoiceXShipmentTrafico.Value.ToString();

                        // Makes the handler load the saved assignment instead of opening the
                        // subdivision dialog; the handler resets the flag.
                        CargarInfo = true;
                        this.ddlInvoices_SelectedIndexChanged(this.ddlInvoices, new EventArgs());
                    }

                    this.txtReceivedBulks.Text = int.Parse(pedObj.Quantity.ToString()).ToString("#,##0");
                    this.ddlTipoEmpaque.SelectedValue = pedObj.IdPackingType.ToString();
                    this.ddlLocation.SelectedValue = pedObj.IdStoreLocation.ToString();
                    this.chkDamagedMat.Checked = pedObj.DamagedMaterial;
                    this.chkHazMat.Checked = pedObj.HazMat;
                    if (chkHazMat.Checked)
                    {
                        this.txaHazMatComments.Disabled = false;
                    }
                    else
                    {
                        this.txaHazMatComments.Disabled = true;
                    }

                    if (chkDamagedMat.Checked)
                    {
                        this.txaDamagedComments.Disabled = false;
                    }
                    else
                    {
                        this.txaDamagedComments.Disabled = true;
                    }

                    this.txaBrands.InnerHtml = pedObj.Brand;
                    this.txaDamagedComments.InnerHtml = pedObj.DamagedMaterialComments;
                    this.txaHazMatComments.InnerHtml = pedObj.HazMatComments;

                    // The weight is filled in kilograms, so the unit switches to kilos to match.
                    this.rdbKilos.Checked = true;
                    this.rdbLibras.Checked = false;

                    if (pedObj.GrossWeightKg % 1 != 0)
                    {
                        this.txtGrossWeightReceived.Text = decimal.Parse(pedObj.GrossWeightKg.ToString()).ToString("#,##0.0000");
                    }
                    else
                    {
                        this.txtGrossWeightReceived.Text = decimal.Parse(pedObj.GrossWeightKg.ToString()).ToString("#,##0");
                    }

                    // null maps to "-1", false to "0" and true to "1", mirroring the switch in
                    // InsertaPED and ActualizaPED; only a transfer enables the shipments number
                    // list.
                    if (pedObj.Transfer == null)
                    {
                        this.ddlTransfer.SelectedValue = "-1";
                        this.ddlShipmentsNumber.Enabled = false;
                    }
                    else if (pedObj.Transfer == false)
                    {
                        this.ddlTransfer.SelectedValue = "0";
                        this.ddlShipmentsNumber.Enabled = false;
                    }
                    else if (pedObj.Transfer == flag)
                    {
                        this.ddlTransfer.SelectedValue = "1";
                        this.ddlShipmentsNumber.Enabled = true;
                    }

                    if (pedObj.ShipmentsNumber != null)
                    {
                        this.ddlShipmentsNumber.SelectedValue = pedObj.ShipmentsNumber.Value.ToString();
                    }
                    else
                    {
                        this.ddlShipmentsNumber.SelectedValue = "-1";
                    }

                    /*Establecer las opciones del colapsable de la foto de material*/
                    CtrlVisorImagenesMat.properties(pedObj.idPortEntryDetail, "PED", Resources.SupplyTrack.Mercancia,
                        true, 400, 130, "galleryLeft");

                    this.lblTituloMercancia.Text = Resources.SupplyTrack.Mercancia;

                    CtrlVisorImagenesMat.LoadImages();

                    this.btnImagenMercancia.Attributes.Remove("onclick");
                    // The image buttons open the attachment viewer for this detail's PED and PEE
                    // documents, passing the shipment id too.
                    this.btnImagenMercancia.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=PED&Id=" + pedObj.idPortEntryDetail + "&TraficoId=" + this.IdShipmentTrafico + "');");
                    this.btnImagenMercancia.Visible = true;
                    this.imgCompartirMercancia.Visible = true;

                    /*Establecer las opciones del colapsable de la foto de equipo*/
                    CtrlVisorImagenesEqu.properties(pedObj.idPortEntryDetail, "PEE", Resources.SupplyTrack.Equipment,
                        true, 400, 130, "galleryLeft");

                    this.lblTituloEquipo.Text = Resources.SupplyTrack.Equipment;

                    CtrlVisorImagenesEqu.LoadImages();

                    this.btnImagenEquipo.Attributes.Remove("onclick");
                    this.btnImagenEquipo.Attributes.Add("onclick", "OpenImageVisor('Pag_AttachFile.aspx?Image=1&DocType=PEE&Id=" + pedObj.idPortEntryDetail + "&TraficoId=" + this.IdShipmentTrafico + "');");
                    this.btnImagenEquipo.Visible = true;
                    this.imgCompartirEquipo.Visible = true;

                    //Logica de activacion de botones
                    if (!string.IsNullOrEmpty(hdnIdPortEntry.Value) && int.Parse(hdnIdPortEntry.Value) > 0)
                    {
                        // Same audit-button rule as in Page_Load, checked here because a header id
                        // is now known.
                        if (new SecurityBLL(iLogin).IsInRole("1766") && this.Ventana != "Shipment")
                        {
                            this.btnDocumentaryAudit.Visible = true;
                        }
                        if (new SecurityBLL(iLogin).IsInRole("1752") && this.Ventana == "Shipment")
                        {
                            this.btnDocumentaryAudit.Visible = true;
                        }
                    }
                    //End
                }

                /// <summary>
                /// Deletes the subdivision row for this invoice detail and port entry detail if one
                /// exists; otherwise nothing happens.
                /// </summary>
                private void EliminaInvoiceSubdivisionTrafico(int idInvoiceDetail, int idPED)
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    InvoiceSubdivisionTrafico istTemp = new InvoiceSubdivisionTrafico();
                    InvoiceSubdivisionTraficoBLL istbll = new InvoiceSubdivisionTraficoBLL(iLogin);

                    istTemp.IdPortEntryDetail = idPED;
                    istTemp.IdInvoiceDetail = idInvoiceDetail;
                    int idExists = istbll.ExistsInvoiceSubdivision(istTemp);

                    if (idExists > 0)
                    {
                        istbll.PhysicalDelete(idExists);
                    }
                }

                /// <summary>
                /// Updates the quantity of the existing subdivision row for this pair, or inserts
                /// one through NuevaInvoiceSubdivisionTrafico when none exists.
                /// </summary>
                private void ActualizaInvoiceSubdivisionTrafico(int idInvoiceDetail, int idPED, decimal Qty)
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    InvoiceSubdivisionTrafico istTemp = new InvoiceSubdivisionTrafico();
                    InvoiceSubdivisionTraficoBLL istbll = new InvoiceSubdivisionTraficoBLL(iLogin);

                    istTemp.IdPortEntryDetail = idPED;
                    istTemp.IdInvoiceDetail = idInvoiceDetail;
                    int idExists = istbll.ExistsInvoiceSubdivision(istTemp);

                    if (idExists > 0)
                    {
                        istTemp = istbll.SelectInvoiceSubdivisionTraficoById(idExists);
                        istTemp.ModifiedDate = DateTime.Now;
                        istTemp.ModifiedUser = iLogin.Login;
                        istTemp.QuantityRequired = Qty;
                        istbll.Update(istTemp);
                    }
                    else
                    {
                        NuevaInvoiceSubdivisionTrafico(idInvoiceDetail, Qty, idPED);
                    }
                }

                /// <summary>
                /// Saves the form over the detail in hdnIdPortEntryDetail, then syncs its
                /// subdivision rows: amounts in the static add dictionary are updated or inserted,
                /// and ids in the ViewState removal list are deleted. hdnIdIMT must hold a number,
                /// as set by CargarInfoFactura.
                /// </summary>
                private void ActualizaPED()
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    PortEntryDetailBLL pedbll = new PortEntryDetailBLL(iLogin);
                    PortEntryDetail pedTemp = new PortEntryDetail();
                    pedTemp = pedbll.SelectPortEntryDetailById(int.Parse(hdnIdPortEntryDetail.Value));

                    // Flags as stored before the update, so the hazmat and damaged events fire
                    // only when a flag turns from false to true.
                    bool hazmat = pedTemp.HazMat;
                    bool damagedMat = pedTemp.DamagedMaterial;

                    int cantBultos = 0;
                    pedTemp.IdPackingType = int.Parse(this.ddlTipoEmpaque.SelectedValue);

                    // Commas are stripped before parsing, so "1,200" becomes 1200; text that still
                    // is not an integer stops the save with a message before anything is written.
                    if (int.TryParse(txtReceivedBulks.Text.Replace(",", "").Trim(), out cantBultos))
                    {
                        pedTemp.Quantity = cantBultos;
                    }
                    else
                    {
                        lblErrorMerchandise.Text = Resources.SupplyTrack.ReceivedBulksInt;
                        return;
                    }

                    pedTemp.IdStoreLocation = int.Parse(this.ddlLocation.SelectedValue);
                    pedTemp.GrossWeightKg = this.ObtienePesoBrutoKg();
                    pedTemp.GrossWeightLb = this.ObtienePesoBrutoLb();
                    pedTemp.Brand = (!string.IsNullOrEmpty(this.txaBrands.Value)) ? this.txaBrands.Value : null;
                    // The equipment placeholder -1 has already been rejected by
                    // btnApplyMerchandise_Click.
                    pedTemp.IdShipmentEquipment = int.Parse(this.ddlEquipment.SelectedValue);

                    switch (this.ddlTransfer.SelectedValue)
                    {
                        case "-1":
                            pedTemp.Transfer = null;
                            break;
                        case "1":
                            pedTemp.Transfer = true;
                            break;
                        case "0":
                            pedTemp.Transfer = false;
                            break;
                    }

                    // A shipments number is stored only for a transfer, and the placeholder -1
                    // becomes null.
                    if (pedTemp.Transfer == true)
                        pedTemp.ShipmentsNumber = ddlShipmentsNumber.SelectedValue != "-1" ? int.Parse(ddlShipmentsNumber.SelectedValue) : (int?)null;
                    else
                        pedTemp.ShipmentsNumber = null;

                    pedTemp.IdInvoiceMerchandiseTrafico = int.Parse(hdnIdIMT.Value);
                    pedTemp.HazMat = this.chkHazMat.Checked;
                    // Comments are kept only while their flag is set; clearing a flag stores null.
                    pedTemp.HazMatComments = pedTemp.HazMat ? this.txaHazMatComments.Value : null;
                    pedTemp.DamagedMaterial = this.chkDamagedMat.Checked;
                    pedTemp.DamagedMaterialComments = pedTemp.DamagedMaterial ? this.txaDamagedComments.Value : null;
                    pedTemp.ModifiedDate = DateTime.Now;

                    pedbll.Update(pedTemp);

                    // Each event is raised together with a shipment header event, only on the
                    // change from unset to set.
                    if (pedTemp.HazMat && pedTemp.HazMat != hazmat)
                    {
                        using (PortEntryHazmat item = new PortEntryHazmat { idPortEntryDetail = pedTemp.IdPortEntryDetail });
                        
                        using(ShipmentCreatedHeader item2 = new ShipmentCreatedHeader {IdShipmentTrafico = IdShipmentTrafico});
                    }

                    if (pedTemp.DamagedMaterial && pedTemp.DamagedMaterial != damagedMat)
                    {
                        using (PortEntryDamaged item = new PortEntryDamaged { idPortEntryDetail = pedTemp.IdPortEntryDetail });

                        using(ShipmentCreatedHeader item2 = new ShipmentCreatedHeader {IdShipmentTrafico = IdShipmentTrafico});
                    }

                    // The static dictionary must not be null here; CargarInfoFactura or
                    // btnApplyItemsMerch_Click fills it earlier.
                    foreach (KeyValuePair<int, decimal> valor in DetallesXFacturaXAgregar)
                    {
                        ActualizaInvoiceSubdivisionTrafico(valor.Key, pedTemp.IdPortEntryDetail, valor.Value);
                    }

                    // The removal list is read from ViewState, where btnApplyItemsMerch_Click put
                    // it.
                    if (this.ViewState["DetallesXFacturaXEliminar"] != null)
                    {
                        foreach (KeyValuePair<int, decimal> valor in (Dictionary<int, decimal>)this.ViewState["DetallesXFacturaXEliminar"])
                        {
                            EliminaInvoiceSubdivisionTrafico(valor.Key, pedTemp.IdPortEntryDetail);
                        }
                    }

                }

                /// <summary>
                /// Inserts a new invoice merchandise record for the selected invoice and mode, then
                /// a new detail under IdPortEntry with the next item number, raises the hazmat and
                /// damaged events for set flags, and writes a subdivision row per assigned invoice
                /// detail.
                /// </summary>
                private void InsertaPED()
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    PortEntryDetailBLL pedbll = new PortEntryDetailBLL(iLogin);
                    InvoiceMerchandiseTraficoBLL imtbll = new InvoiceMerchandiseTraficoBLL(iLogin);
                    PortEntryDetail pedTemp = new PortEntryDetail();
                    InvoiceMerchandiseTrafico istTemp = new InvoiceMerchandiseTrafico();

                    istTemp.IdInvoiceXShipmentTrafico = int.Parse(ddlInvoices.SelectedValue);
                    istTemp.IdShipmentTrafico = IdShipmentTrafico;
                    istTemp.InvoiceSubdivision = rblInvoiceSubdivision.SelectedValue;
                    // The new record's id goes to hdnIdIMT, which the detail and
                    // NuevaInvoiceSubdivisionTrafico below use.
                    hdnIdIMT.Value = imtbll.Insert(istTemp).ToString();

                    pedTemp.IdPortEntry = this.IdPortEntry;
                    pedTemp.Item = pedbll.GetNextItem(this.IdPortEntry);
                    pedTemp.IdPackingType = int.Parse(this.ddlTipoEmpaque.SelectedValue);
                    // Commas are stripped first; empty or non-integer text makes int.Parse throw,
                    // and this method does not catch it.
                    pedTemp.Quantity = int.Parse(txtReceivedBulks.Text.Replace(",", ""));
                    pedTemp.IdStoreLocation = int.Parse(this.ddlLocation.SelectedValue);
                    pedTemp.GrossWeightKg = this.ObtienePesoBrutoKg();
                    pedTemp.GrossWeightLb = this.ObtienePesoBrutoLb();
                    pedTemp.Brand = (!string.IsNullOrEmpty(this.txaBrands.Value)) ? this.txaBrands.Value : null;
                    pedTemp.Divided = false;
                    // A detail created here is not a split, so Divided is false and OriginalItem
                    // is 0.
                    pedTemp.OriginalItem = 0;
                    pedTemp.IdShipmentEquipment = int.Parse(this.ddlEquipment.SelectedValue);

                    switch (this.ddlTransfer.SelectedValue)
                    {
                        case "-1":
                            pedTemp.Transfer = null;
                            break;
                        case "1":
                            pedTemp.Transfer = true;
                            break;
                        case "0":
                            pedTemp.Transfer = false;
                            break;
                    }

                    if (pedTemp.Transfer == true)
                        pedTemp.ShipmentsNumber = ddlShipmentsNumber.SelectedValue != "-1" ? int.Parse(ddlShipmentsNumber.SelectedValue) : (int?)null;
                    else
                        pedTemp.ShipmentsNumber = null;

                    pedTemp.IdInvoiceMerchandiseTrafico = int.Parse(hdnIdIMT.Value);
                    pedTemp.HazMat = this.chkHazMat.Checked;
                    pedTemp.HazMatComments = pedTemp.HazMat ? this.txaHazMatComments.Value : null;
                    pedTemp.DamagedMaterial = this.chkDamagedMat.Checked;
                    pedTemp.DamagedMaterialComments = pedTemp.DamagedMaterial ? this.txaDamagedComments.Value : null;
                    pedTemp.CreationDate = DateTime.Now;
                    pedTemp.ModifiedDate = DateTime.Now;

                    int pedid = pedbll.Insert(pedTemp);

                    // For a new detail any set flag raises its event, each with a shipment header
                    // event.
                    if (pedTemp.HazMat)
                    {
                        using (PortEntryHazmat item = new PortEntryHazmat { idPortEntryDetail = pedid });
                        
                        using(ShipmentCreatedHeader item2 = new ShipmentCreatedHeader {IdShipmentTrafico = IdShipmentTrafico});
                    }

                    if (pedTemp.DamagedMaterial)
                    {
                        using (PortEntryDamaged item = new PortEntryDamaged { idPortEntryDetail = pedid });

                        using(ShipmentCreatedHeader item2 = new ShipmentCreatedHeader {IdShipmentTrafico = IdShipmentTrafico});
                    }

                    // The ViewState copy saved by the "FC" path of btnContinueSubdivision_Click
                    // wins; the static dictionary is used only when that entry is absent and the
                    // dictionary holds items.
                    if (this.ViewState["DetallesXFacturaXAgregar"] != null)
                    {
                        foreach (KeyValuePair<int, decimal> valor in (Dictionary<int, decimal>)this.ViewState["DetallesXFacturaXAgregar"])
                        {
                            NuevaInvoiceSubdivisionTrafico(valor.Key, valor.Value, pedid);
                        }
                    }
                    else if (DetallesXFacturaXAgregar.Count > 0)
                    {
                        foreach (KeyValuePair<int, decimal> valor in DetallesXFacturaXAgregar)
                        {
                            NuevaInvoiceSubdivisionTrafico(valor.Key, valor.Value, pedid);
                        }
                    }
                }

                /// <summary>
                /// Sends only when the last grid fill found invoice rows and a header exists; the
                /// PDF is attached before the mail is built.
                /// </summary>
                protected void btnContinuarEnvioEmail_OnClick(object sender, EventArgs e)
                {
                    LoginInfo iLogin = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
                    PortEntryBLL biz = new PortEntryBLL(iLogin);

                    int existsId = biz.ExistsPortEntryByShipmentTrafico(this.IdShipmentTrafico);

                    if (!emptyInvoices && existsId > 0)
                    {
                        AdjuntarPDFPOE();
                        EnviarCorreoNotificacion();
                    }
                }

                /// <summary>
                /// Returns the display names of the company's default types that are missing from
                /// the checklist, joined by ", ": defaults A, B and C with only B listed give "A,
                /// C". The trailing separator is removed, and the result is empty when nothing is
                /// missing.
                /// </summary>
                private string agregaFaltantes() {
                    string readOnly="";
                    bool encontrado = false;

                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    AttachmentTypeFinder atfinder = new AttachmentTypeFinder();
                    AttachmentTypeBLL bll = new AttachmentTypeBLL(iLogin);
                    IList<AttachmentType> def = new List<AttachmentType>();
                    atfinder.IdCompany = iLogin.IdCompany;
                    def = bll.SelectAttachmentTypeForNotificationDefaultPOE(atfinder);
                    if (def != null && def.Count > 0)
                    {
                        foreach (AttachmentType effect in def)
                        {
                            encontrado = false;
                            foreach (ListItem litem in chkAdjuntos.Items)
                            {
                                if (effect.IdAttachmentType == int.Parse(litem.Value))
                                {
                                    encontrado = true;
                                }
                            }

                            if (!encontrado) {
                                readOnly += effect.DisplayName + ", ";
                            }
                        }
                    }

                    if (readOnly != "")
                        readOnly = readOnly.Remove(readOnly.Length - 2);
                    
                    return readOnly;
                }

                /// <summary>
                /// Copies the addresses into the web service's ArrayOfString in the same order.
                /// </summary>
                public ArrayOfString parse_address_list(string[] arrEmails)
                {
                    ArrayOfString addresses = new ArrayOfString();

                    foreach (string arrEmail in arrEmails)
                    {
                        addresses.Add(arrEmail);
                    }

                    return addresses;
                }

                /// <summary>
                /// Saves the header. With an existing header id, the header is updated from the
                /// form, the modified event raised and the shipment status reassigned; without one,
                /// in "Shipment" mode, GenerarEntrada creates it. The comparison hidden fields are
                /// refreshed afterwards, and any exception's message is shown.
                /// </summary>
                protected void btnApplyCabecera_Click(object sender, EventArgs e)
                {
                    if (!pAplicar)
                    {
                        return;
                    }
                    try
                    {
                        LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                        PortEntryBLL bizPED = new PortEntryBLL(iLogin);
                        PortEntry PED = new PortEntry();

                        // The update object is built from scratch with the header id and the form
                        // fields.
                        if (!string.IsNullOrEmpty(hdnIdPortEntry.Value) && int.Parse(hdnIdPortEntry.Value) > 0)
                        {
                            PED.IdPortEntry = int.Parse(hdnIdPortEntry.Value);
                            PED.IdReceivedBy = txtAutoUser.valueID;
                            PED.Reference = this.txtReferencia.Text;
                            PED.MaterialQtyDiscr = this.rblMaterialQtyDiscr.SelectedValue;
                            PED.ArrivalDate = !string.IsNullOrEmpty(txtFecha.Text) ? DateTime.Parse(txtFecha.Text) : (DateTime?)null;
                            PED.MaterialDescription = this.txaDescripcionMercancia.Value;
                            PED.GeneralComments = this.txaComentariosGenerales.Value;
                            PED.ModifiedDate = DateTime.Now;

                            bizPED.Update(PED);

                            using (PortEntryModified item = new PortEntryModified { idPortEntry = PED.IdPortEntry }) ;

                            ShipmentTraficoBLL.AsignarEstatusTrafico(IdShipmentTrafico);

                            using (ShipmentCreatedHeader item1 = new ShipmentCreatedHeader {IdShipmentTrafico = IdShipmentTrafico}) ;

                        }
                        else
                        {
                            if (hdnVentana.Value == "Shipment")
                            {
                                if (string.IsNullOrEmpty(hdnIdPortEntry.Value) || int.Parse(hdnIdPortEntry.Value) < 0)
                                {
                                    // Creation happens only in "Shipment" mode and only while the
                                    // hidden id is empty or negative.
                                    GenerarEntrada();
                                }
                            }
                        }

                        LlenarHiddensParaCompararInfo();

                        hdnCloseAlert.Value = "notclose";
                        dlgAlert.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        lblErrorMerchandise.Text = ex.Message;
                    }
                }

                /// <summary>
                /// In "Shipment" mode loads the header by hdnIdPortEntry, or -1 when empty, into
                /// the header inputs and refreshes the comparison hidden fields; in other modes it
                /// hides the header section and its button.
                /// </summary>
                public void LlenarDatosEncabezado(string Ventana)
                {
                    if (Ventana == "Shipment")
                    {
                        LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                        PortEntryBLL bizPorEntry = new PortEntryBLL(iLogin);
                        PortEntry portEntry = new PortEntry();
                        portEntry = bizPorEntry.SelectPortEntryById(!string.IsNullOrEmpty(hdnIdPortEntry.Value) ? int.Parse(hdnIdPortEntry.Value) : -1);
                        UserBLL userBLL = new UserBLL(iLogin);
                        UserFinder finder = new UserFinder();

                        if (portEntry != null)
                        {
                            // Shown with the server's default DateTime format.
                            this.lblFechaCreacionV.Text = portEntry.CreationDate.ToString();

                            // The receiver shows the user's name from the lookup; when the login
                            // is not found, the current login is shown instead.
                            if (!string.IsNullOrEmpty(portEntry.IdReceivedBy))
                            {
                                finder.Login = portEntry.IdReceivedBy;
                                IList<User> user = userBLL.SelectByLogin(finder);
                                if (user.Count > 0)
                                {
                                    txtAutoUser.valueID = user[0].Login;
                                    txtAutoUser.Text = user[0].Name;
                                }
                                else
                                {
                                    txtAutoUser.Text = iLogin.Login;
                                    txtAutoUser.valueID = iLogin.Login;
                                }

                            }

                            // The date is shown with the server's short date pattern;
                            // LlenarHiddensParaCompararInfo later splits that text on "/".
                            this.txtFecha.Text = portEntry.ArrivalDate.HasValue ? portEntry.ArrivalDate.Value.ToShortDateString() : null;
                            this.txtReferencia.Text = portEntry.Reference;
                            this.txaComentariosGenerales.InnerHtml = portEntry.GeneralComments;
                            this.txaDescripcionMercancia.InnerHtml = portEntry.MaterialDescription;
                            this.rblMaterialQtyDiscr.SelectedValue = portEntry.MaterialQtyDiscr;

                        }
                        else
                        {  
                            // With no header, the receiver defaults to the current user and the
                            // discrepancy to the company's setting.
                            finder.Login = iLogin.Login;
                            IList<User> user = userBLL.SelectByLogin(finder);
                            if (user.Count > 0)
                            {
                                txtAutoUser.valueID = user[0].Login;
                                txtAutoUser.Text = user[0].Name;
                            }
                            else
                            {
                                txtAutoUser.Text = iLogin.Login;
                                txtAutoUser.valueID = iLogin.Login;
                            }
                            this.rblMaterialQtyDiscr.SelectedValue = new SettingsBLL(iLogin).SelectDiscrepancia(iLogin.IdCompany);
                        }
                        LlenarHiddensParaCompararInfo();

                    }
                    else
                    {
                        this.Encabezado.Visible = false;
                        this.btnEncabezado.Visible = false;
                    }
                }

                /// <summary>
                /// Sends the notification to the recipients picked in the Recipients control, one
                /// email per address, with the files of the checked attachment types attached.
                /// Recipients are cleared after sending, and the email dialog is closed by script
                /// whether or not anything was sent.
                /// </summary>
                private void EnviarCorreoNotificacion()
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;

                    DistributionListBLL dlbll = new DistributionListBLL(iLogin);

                    string recipients = Recipients.ValueRecipientsID;
                    if (!string.IsNullOrEmpty(recipients))
                    {
                        List<string> recipientLogin = new List<string>();
                        List<string> recipientMail = new List<string>();
                        // Each recipient entry is "identifier|kind", split on commas; an entry
                        // without "|" makes temp[1] throw. "DL" expands to the active items of the
                        // distribution list, "Mail" adds an address, "Login" adds a login, and
                        // "DU" adds nothing. Duplicates are skipped.
                        string[] lsEmails = recipients.Split(',');

                        if (lsEmails.Count() > 0)
                        {
                            string[] temp;
                            string identify;
                            string name;
                            for (int i = 0; i < lsEmails.Count(); i++)
                            {
                               string item = lsEmails[i];
                                
                                temp = item.Split('|');
                                identify = temp[0];
                                name = temp[1];

                                DistributionItem item2 = new DistributionItem();
                                item2 = dlbll.AddRecipientToObject(item2, identify, name);
                                item2.Active = true;

                                switch (name)
                                {
                                    case "DL":
                                        IList<DistributionItem> distributionItem = dlbll.SelectActiveItems(item2.RecipientDistributionList);

                                        foreach (DistributionItem line in distributionItem)
                                        {
                                            if (line.RecipientLogin != null && !recipientLogin.Contains(line.RecipientLogin))
                                            {
                                                recipientLogin.Add(line.RecipientLogin);
                                            }
                                            if (line.RecipientMail != null && !recipientMail.Contains(line.RecipientMail))
                                            {
                                                recipientMail.Add(line.RecipientMail);
                                            }
                                        }
                                        break;
                                    case "DU":
                                        break;
                                    case "Mail":
                                        if (!recipientMail.Contains(item2.RecipientMail))
                                        {
                                            recipientMail.Add(item2.RecipientMail);
                                        }
                                        break;
                                    case "Login":
                                        if (!recipientLogin.Contains(item2.RecipientLogin))
                                        {
                                            recipientLogin.Add(item2.RecipientLogin);
                                        }
                                        break;
                                }
                            }
                        }

                        // Logins are resolved to user emails; a lookup that throws shows the
                        // no-company message and moves on to the next login.
                        if (recipientLogin.Count > 0)
                        {
                            UserBLL biz = new UserBLL(iLogin);
                            foreach (string earch in recipientLogin)
                            {
                                try
                                {
                                    User user = biz.Select(earch);
                                    string email = user.Email;

                                    if (!string.IsNullOrEmpty(email) && !recipientMail.Contains(email))
                                    {
                                        recipientMail.Add(email);
                                    }
                                }
                                catch
                                {
                                    //No pertenece a la compañia
                                    lblErrorMerchandise.Text = Resources.SupplyTrack.UserNoCompany + ". <br/>";
                                }
                            }
                        }

                        // The subject comes from txtAsunto, prefilled on first load.
                        EmailTemplate mail = new EmailTemplate();
                        mail.Subject = txtAsunto.Text;
                        mail.IsHtml = true;
                        mail.Priority = PriorityEnum.Normal;
                        mail.Importance = ImportanceEnum.Low;

                        PortEntryDetailBLL entriesBLL = new PortEntryDetailBLL(iLogin);
                        IList<PortEntryDetail> entries = new List<PortEntryDetail>();
                        AttachedFileFinder finder = new AttachedFileFinder();
                        AttachedFileBLL attachBLL = new AttachedFileBLL(iLogin);
                        IList<Objects.AttachedFile> data = new List<Objects.AttachedFile>();
                        IList<Objects.AttachedFile> data2 = new List<Objects.AttachedFile>();
                        IList<ATEmail> detail = new List<ATEmail>();
                        // Collects attached files for the header and its details the same way
                        // Page_Load does for the checklist.
                        detail.Add(new ATEmail { docType = "POE", Id = int.Parse(hdnIdDocumentReference.Value) });
                        PortEntryDetail ped = new PortEntryDetail();
                        ped.IdPortEntry = int.Parse(hdnIdDocumentReference.Value);
                        entries = entriesBLL.SelectPortEntryDetailByIdHeader(ped);

                        foreach (PortEntryDetail item in entries)
                        {
                            detail.Add(new ATEmail { docType = "PEE", Id = item.idPortEntryDetail });
                            detail.Add(new ATEmail { docType = "PED", Id = item.idPortEntryDetail });
                        }

                        foreach (ATEmail item in detail)
                        {
                            DocumentTypeBLL dtbll = new DocumentTypeBLL(iLogin);
                            MLDDocumentType doctype = new MLDDocumentType();
                            doctype.Code = item.docType;
                            doctype.Culture = iLogin.Culture;
                            doctype = dtbll.SelectDocumentType(doctype);
                            if (doctype != null) {
                                finder.IdDocumentType = doctype.IdDocumentType;
                            }
                            
                            finder.DocumentID = item.Id;
                            finder.Culture = iLogin.Culture;
                            DocumentGeneralType doctypegeneral = Document.GetEnum(item.docType);
                            finder.DocumentType = doctypegeneral;
                            finder.documentType_String = item.docType;
                            data2 = attachBLL.SelectAttachedFilesDocument(finder);
                            foreach (Objects.AttachedFile item2 in data2)
                            {
                                data.Add(item2);
                            }
                        }

                        if (data.Count > 0)
                        {
                            IList<AttachmentTemplate> adata = new List<AttachmentTemplate>();
                            // Keeps only files whose attachment type is checked, downloads each by
                            // its FileGUID and adds it with its name and content type.
                            for (int i = 0; i < chkAdjuntos.Items.Count; i++)
                            {
                                if (chkAdjuntos.Items[i].Selected)
                                {
                                    finder.IdAttachmentType = int.Parse(this.chkAdjuntos.Items[i].Value);
                                    // finder only holds the checked type id for this filter.
                                    data2 = data.Where(x => x.IdAttachmentType == finder.IdAttachmentType.Value).ToList();

                                    foreach (Objects.AttachedFile item in data2)
                                    {
                                        string fileGuid = item.FileGUID;
                                        BinaryFile info = new BinaryFile();
                                        BinaryFileBLL BLL = new BinaryFileBLL(iLogin);
                                        MemoryStream msAux = null;

                                        info.FileGUID = fileGuid;

                                        // DownloadData fills both the file record and the stream
                                        // through its ref parameters.
                                        BLL.DownloadData(ref info, ref msAux);
                                        byte[] data3 = msAux.ToArray();

                                        AttachmentTemplate item1 = new AttachmentTemplate();
                                        item1.BinaryData = data3;
                                        item1.FileName = info.FileName;
                                        item1.ContentType = info.FileType;
                                        adata.Add(item1);
                                    }
                                }
                            }

                            // Attachments are set only when at least one file was collected;
                            // otherwise the mail goes without them.
                            if (adata.Count > 0)
                            {
                                mail.Attachments = adata.ToArray();
                            }
                        }

                        EmailTemplateBLL emailTemplateBLL = new EmailTemplateBLL(iLogin);

                        // Each entry is split on ";" into the To list, and the body is generated
                        // per recipient from the header, the shipment, the subject and that entry;
                        // one email goes out per entry.
                        foreach (string item in recipientMail)
                        {
                            string temp = item;
                            string[] lsdsa = temp.Split(';');
                            mail.To = parse_address_list(lsdsa);
                            EmailTemplateMLD template = emailTemplateBLL.GetBodyPortEntry(int.Parse(hdnIdDocumentReference.Value), IdShipmentTrafico, mail.Subject, item);
                            mail.Body = template.Text;
                            NotificationsEngine.SendEmail(mail);
                        }
                        Recipients.ValueRecipientsID = "";
                    }
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(UpdatePanel), this.UniqueID, "dlgEnvioEmail.Close();", true);
                }

                /// <summary>
                /// Attaches the PDF, marks hdnSendNotificacion so later loads keep the recipients,
                /// sends, and closes the confirmation dialog.
                /// </summary>
                protected void btnAceptarEnvioEmail_OnClick(object sender, EventArgs e)
                {
                    AdjuntarPDFPOE();
                    hdnSendNotificacion.Value = "Y";
                    EnviarCorreoNotificacion();
                    System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(UpdatePanel), this.UniqueID, "dlgConfirmaNotificacion.Close();", true);
                }

                /// <summary>
                /// Copies the header inputs into the hidden comparison fields. The date text is
                /// split on "/" and the first two parts padded to two digits, so parts 5 and 3
                /// become 05 and 03 while the third part is kept as typed; the parts keep their
                /// order. Text with fewer than three parts makes the indexing throw.
                /// </summary>
                public void LlenarHiddensParaCompararInfo()
                {
                    if (!string.IsNullOrEmpty(this.txtFecha.Text))
                    {
                        string[] fecha = txtFecha.Text.Split(new char[] { '/' });
                        string dia = string.Empty,
                            mes = string.Empty,
                            anio = string.Empty;

                        if (fecha[0].Length == 1)
                        {
                            dia = "0" + fecha[0];
                        }
                        else
                        {
                            dia = fecha[0];
                        }

                        if (fecha[1].Length == 1)
                        {
                            mes = "0" + fecha[1];
                        }
                        else
                        {
                            mes = fecha[1];
                        }

                        anio = fecha[2];

                        hdnArrivalDate.Value = dia + "/" + mes + "/" + anio;
                    }
                    else
                    {
                        hdnArrivalDate.Value = string.Empty;
                    }

                    hdnDiscrepancy.Value = rblMaterialQtyDiscr.SelectedValue;
                    hdnMatDescription.Value = this.txaDescripcionMercancia.InnerText;
                    hdnReference.Value = this.txtReferencia.Text;
                    hdnGeneralDesc.Value = this.txaComentariosGenerales.InnerText;
                    hdnCreatedBy.Value = this.txtAutoUser.Text;
                    hdnNumDetalles.Value = new PortEntryBLL(LoginInfo.CurrentLoginInfo).SelectNumDetallesByIdShipmentTrafico(IdShipmentTrafico).ToString();
                }

                /// <summary>
                /// Asks the BLL to attach the entry PDF for the shipment in hdnIdST; skipped when
                /// that field is empty or not positive.
                /// </summary>
                public void AdjuntarPDFPOE()
                {
                    LoginInfo iLogin = LoginInfo.CurrentLoginInfo;
                    PortEntryBLL bizPED = new PortEntryBLL(iLogin);
                    string response = string.Empty;

                    if (!string.IsNullOrEmpty(hdnIdST.Value) && int.Parse(hdnIdST.Value) > 0)
                    {
                        response = bizPED.AdjuntarPDFEntrada(int.Parse(hdnIdST.Value));
                    }
                }

                /// <summary>
                /// Refreshes the header and, in "Shipment" mode, the grid; in other modes the
                /// client function UpdateInfo does the refresh. postbackPOPMerch is registered in
                /// both cases.
                /// </summary>
                public void ActualizaInfo_OnClick(object sender, EventArgs e)
                {
                    LlenarDatosEncabezado(this.Ventana);
                    if (this.Ventana == "Shipment")
                        this.LlenarGridMerchandise();
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "UpdateInfo", "UpdateInfo();", true);
                    }
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "actualizaPadreMerchDiv", "postbackPOPMerch();", true);
                }

                /// <summary>
                /// Loads the message list for the shipment from the message web service and records
                /// the ids in hidden fields. The ids are built as ",id1,id2", so element 1 of the
                /// split is the first id; with no messages that index throws and, like a missing
                /// Login, culture or identidad session entry, is swallowed, leaving hdnMessageId
                /// unchanged.
                /// </summary>
                public void IniciarMsg(int IdTrafico) {
                    try {
                        MessagesIDsforInterval.Value = null;
                        string login = Session["Login"].ToString();
                        String culture = Session["culture"].ToString();
                        string dominioid = Session["identidad"].ToString();
                        
                        LoginInfo infologin = LoginInfo.CurrentLoginInfo;

                        UserBLL bllUser = new UserBLL(infologin);
                        User findeUsert = new User();
                        findeUsert.Login = login;
                        User justUser = bllUser.SelectUserLoginEmail(findeUsert);
                        UserEmail.Value = justUser.Email;

                        ShipmentTraficoBLL stBLL = new ShipmentTraficoBLL(infologin);
                        ShipmentTrafico stTemp = new ShipmentTrafico();
                        stTemp = stBLL.SelectShipmentByID(IdTrafico);

                        EntidadFinder finderEnt = new EntidadFinder();
                        Compania compni = new Compania();
                        Compania compniBB = new Compania();
                        CompaniaBLL bllComp = new CompaniaBLL(infologin);
                        finderEnt.IdEntidad = stTemp.IdCompany;
                        compni = bllComp.SelectCompanyRazonSocial(finderEnt);
                        compniBB = bllComp.SelectCompanyShortName(finderEnt);

                        string aguevo = stTemp.TrackingNumber;

                        using (WSConsultMessagesForMLD.ConsultMessagesForMLDSoapClient client = WebServiceTool.SendMessage())
                        {
                            // Passes 10 and false as given, with the user's email, the shipment's
                            // company and tracking number, and the company's two short names.
                            Messages = client.ConsultMessages(IdTrafico, justUser.Email, 10, culture, stTemp.IdCompany,  aguevo, false, compni.NombreCorto, compniBB.NombreCorto);


                            foreach (var item in Messages)
                            {
                                MessagesIDsforInterval.Value = MessagesIDsforInterval.Value + "," +  item.MessageID.ToString();
                            }

                            string[] maguilsTemp = MessagesIDsforInterval.Value.Split(new char[] { ',' });                    
                            hdnMessageId.Value = maguilsTemp[1];
                        }
                    }
                    catch (Exception)
                    {
                        //No se puede actualizar la información en estos momentos
                    }
                }

                /// <summary>
                /// For users without the role, each data row's delete and split buttons are
                /// disabled; subtotal rows are data rows too, but LlenarGridMerchandise hides those
                /// buttons after binding.
                /// </summary>
                protected void grdMerchandise_OnRowDataBound(object sender, GridViewRowEventArgs e)
                {
                    if (e.Row.RowType == DataControlRowType.DataRow)
                    {
                        //If user have not permission
                        if (!pAplicar)
                        {
                            Button btnDeleteMerchandise = (Button)e.Row.FindControl("btnDeleteMerchandise");
                            LinkButton lkbDividir = (LinkButton)e.Row.FindControl("lkbDividir");
                            btnDeleteMerchandise.Enabled = false;
                            lkbDividir.Enabled = false;
                        }
                    }
                }

        #endregion

        #endregion
    }
}
