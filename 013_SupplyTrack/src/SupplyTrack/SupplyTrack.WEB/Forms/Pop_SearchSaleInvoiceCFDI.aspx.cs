/*
 * Shows a sale invoice's number, control number, date and UUID in a popup, and lets the user
 * replace the UUID and invoice number by uploading a CFDI XML file. Page_Load checks the role and
 * fills the text boxes from ConsultarDatos on the first request. btnUpload_OnClick parses the
 * upload and runs a chain of checks; only when all of them pass does it store the old and new
 * values plus the raw XML in ViewState and open the confirmation dialog. btnContinueUpdate reads
 * that ViewState on a later postback, writes an audit log row and then updates the invoice, while
 * btnCancelUpdate hides the dialogs and the message. The invoice id is read from the query string
 * on every request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.Reflection;
using System.Configuration;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchSaleInvoiceCFDI : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt in Page_Load on every request from the resource base name held in the AppStrings
        /// setting.
        /// </summary>
        protected ResourceManager LocRM;

        #region Properties
        public int IdFactura
        {
            get
            {
                // Read from the IdInvoice query-string value on each access; a missing value
                // yields -1, and a non-numeric value makes int.Parse throw a FormatException.
                return int.Parse(Request.QueryString["IdInvoice"] ?? "-1");
            }
        }
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            SecurityBLL objBLL = new SecurityBLL(Session["objLoginInfo"] as LoginInfo);
            // Users without role code 1660 are sent to the no-access page; Response.Redirect with
            // one argument ends the response, so nothing below runs for them.
            if (!objBLL.IsInRole("1660"))
            {
                Response.Redirect("~/formas/noacceso.aspx");
            }

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
            Assembly.GetExecutingAssembly());

            // The boxes are filled only on the first request, so postbacks keep what the handlers
            // wrote, such as the new UUID set by btnContinueUpdate.
            if (!IsPostBack)
            {
                IList<FacturaVenta> lstFactura = new List<FacturaVenta>();
                lstFactura = ConsultarDatos(IdFactura);
                // An id with no matching invoice, including the -1 default, leaves the boxes
                // empty; only the first result is shown.
                if (lstFactura.Count > 0)
                {
                    this.txtNumeroFactura.Text = lstFactura[0].NumeroFactura;
                    this.txtNoControl.Text = lstFactura[0].NoControl;
                    // The date is turned into a string and parsed back, then shown in the short
                    // date format of the current thread culture.
                    this.txtInvoiceDate.Text = DateTime.Parse(lstFactura[0].FechaFactura.ToString()).ToShortDateString();
                    this.txtUUID.Text = lstFactura[0].UUID;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Wraps FacturaVentaBLL.GetFacturasCFDI with a finder filtered by the given invoice id;
        /// callers use only element 0 and must handle an empty list.
        /// </summary>
        protected IList<FacturaVenta> ConsultarDatos(int idFactura)
        {
            LoginInfo objLogin = getLoginInfo();
            FacturaVentaBLL facturasBLL = new FacturaVentaBLL(objLogin);
            FacturaFinder objFinder = new FacturaFinder();
            IList<FacturaVenta> lstFacturas = new List<FacturaVenta>();

            objFinder.IdFactura = idFactura;
            lstFacturas = facturasBLL.GetFacturasCFDI(objFinder);

            return lstFacturas;
        }

        protected void btnUpload_OnClick(object sender, EventArgs e)
        {
            // Dialogs and the message are reset first, so a dialog or error left from an earlier
            // postback never shows alongside this upload's result.
            lblMensaje.Visible = false;
            dlgUpdateUUID.VisibleOnLoad = false;
            dlgConfirmUpgrade.VisibleOnLoad = false;

            if (fupUploadFile.HasFile)
            {
                System.IO.Stream str = new System.IO.MemoryStream(fupUploadFile.FileBytes);
                string fileExtension = System.IO.Path.GetExtension(fupUploadFile.PostedFile.FileName);

                // The comparison is exact, so .xml and .XML pass, but mixed case such as .Xml is
                // rejected with the same message as a missing file.
                if (fileExtension == ".XML" || fileExtension == ".xml" )
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // With no resolver, the XmlDocument does not load external DTDs or entities
                    // that the uploaded document refers to.
                    doc.XmlResolver = null;
                    doc.Load(str);

                    SupplyTrack.Objects.LogCfdiUpdate objLogUpdate = new LogCfdiUpdate();
                    // A null result is treated as an unreadable CFDI and reported as xmlNotvalid
                    // below.
                    objLogUpdate = SupplyTrack.Classes.ProcessCFDI.GetUUID(doc);

                    // If the information can be extracted from the XML DOC...
                    if (objLogUpdate != null)
                    {
                        // Check if its a valid UUID
                        if (objLogUpdate.NewUUID.Length == 36)
                        {
                            // Check if the UUID has already been assigned to an invoice
                            FacturaVenta objFactura = new FacturaVenta();

                            // Only the length was checked above: a hyphenated UUID of 8-4-4-4-12
                            // hex digits plus four hyphens is 36 characters, and no character
                            // check is made.
                            FacturaVentaBLL facturasBLL = new FacturaVentaBLL(getLoginInfo());
                            objFactura.IdFactura = IdFactura;
                            objFactura.UUID = objLogUpdate.NewUUID;

                            // IsRelatedToAInvoice receives both this invoice id and the new UUID;
                            // a true result stops the update with UUIDRelatedAnotherInvoice.
                            bool uuidRelated = facturasBLL.IsRelatedToAInvoice(objFactura);

                            if (!uuidRelated)
                            {
                                IList<Pedimento> pedimentos = new List<Pedimento>();
                                PedimentoBLL pedimentosBLL = new PedimentoBLL(getLoginInfo());
                                bool blnestatusP = false;

                                pedimentos = pedimentosBLL.SelectPedimentosByFactura(IdFactura);
                                
                                if (pedimentos.Count > 0)
                                {
                                    // Any linked pedimento with Estatus 'C' blocks the update; the
                                    // loop stops at the first one, and an empty list leaves the
                                    // flag false.
                                    foreach (Pedimento pedimento in pedimentos)
                                    {
                                        if (pedimento.Estatus == 'C')
                                        {
                                            blnestatusP = true;
                                            break;
                                        }
                                    }
                                }

                                if (!blnestatusP)
                                {
                                    // objFactura is replaced by the record from
                                    // SelectStatusAndCove; when that result is not a Generic the
                                    // handler ends with no message, and a non-empty EDocument
                                    // blocks the update with InvoiceHasCOVE.
                                    objFactura = facturasBLL.SelectStatusAndCove(IdFactura);
                                    if (objFactura is Generic)
                                    {
                                        if (objFactura.EDocument == null || objFactura.EDocument == "")
                                        {
                                            // Show Diaog Pop Up
                                            //Store Values on the ViewState

                                            IList<FacturaVenta> lstFactura = new List<FacturaVenta>();
                                            // The current values are read again so the log written
                                            // by btnContinueUpdate keeps what the invoice held
                                            // before the change; with no row, empty strings are
                                            // stored.
                                            lstFactura = ConsultarDatos(IdFactura);

                                            if (lstFactura.Count > 0)
                                            {
                                                ViewState["PreviousUUID"] = lstFactura[0].UUID;
                                                ViewState["PreviousInvoiceNumber"] = lstFactura[0].NumeroFactura;
                                            }
                                            else
                                            {
                                                ViewState["PreviousUUID"] = string.Empty;
                                                ViewState["PreviousInvoiceNumber"] = string.Empty;
                                            }

                                            ViewState["IdFactura"] = IdFactura;
                                            // The whole XML text is put into ViewState so it can
                                            // reach the confirm postback, which makes the page's
                                            // view state grow with the file size.
                                            ViewState["XMLUploaded"] = doc.OuterXml;
                                            ViewState["NewInvoiceNumber"] = objLogUpdate.NewInvoiceNumber;
                                            ViewState["NewUUID"] = objLogUpdate.NewUUID;

                                            // Opening this dialog is the only path that fills the
                                            // ViewState keys btnContinueUpdate reads.
                                            dlgUpdateUUID.VisibleOnLoad = true;
                                        }
                                        else
                                        {
                                            lblMensaje.Visible = true;
                                            lblMensaje.Text = Resources.SupplyTrack.InvoiceHasCOVE;
                                        }
                                    }
                                }
                                else
                                {
                                    lblMensaje.Visible = true;
                                    lblMensaje.Text = Resources.SupplyTrack.InvoiceInPaidPedimento;
                                }
                                
                            }
                            else
                            {
                                lblMensaje.Visible = true;
                                lblMensaje.Text = Resources.SupplyTrack.UUIDRelatedAnotherInvoice;
                            }
                        }
                        else
                        {
                            lblMensaje.Visible = true;
                            lblMensaje.Text = Resources.SupplyTrack.InvalidUUID;
                        }
                    }
                    else
                    {
                        lblMensaje.Visible = true;
                        lblMensaje.Text = Resources.SupplyTrack.xmlNotvalid;
                    }
                }
                else
                {
                    lblMensaje.Visible = true;
                    lblMensaje.Text = Resources.SupplyTrack.OnlyXMLFiles;
                }
            }
            else
            {
                // A postback with no file gets the same OnlyXMLFiles message as a wrong extension.
                lblMensaje.Visible = true;
                lblMensaje.Text = Resources.SupplyTrack.OnlyXMLFiles;
            }
        }

        /// <summary>
        /// Hides the dialogs and message without touching ViewState or the invoice; the stored
        /// values stay until a later upload overwrites them.
        /// </summary>
        protected void btnCancelUpdate(object sender, EventArgs e)
        {
            dlgUpdateUUID.VisibleOnLoad = false;
            dlgConfirmUpgrade.VisibleOnLoad = false;
            lblMensaje.Visible = false;
        }

        /// <summary>
        /// Needs the ViewState keys set by btnUpload_OnClick; if they are missing, the (int)
        /// unboxing cast on IdFactura throws a NullReferenceException.
        /// </summary>
        protected void btnContinueUpdate(object sender, EventArgs e)
        {
            dlgUpdateUUID.VisibleOnLoad = false;
            
            LogCfdiUpdate objLogCfdiUpdate = new LogCfdiUpdate();
            LogCfdiUpdateBLL oLogCfdiUpdateBLL = new LogCfdiUpdateBLL(getLoginInfo());
            objLogCfdiUpdate.Login = getLoginInfo().Login;
            objLogCfdiUpdate.DateOfUpdate = DateTime.Now;
            objLogCfdiUpdate.IdFactura = (int)ViewState["IdFactura"];
            objLogCfdiUpdate.XMLUploaded = (string)ViewState["XMLUploaded"];
            objLogCfdiUpdate.PreviousUUID = (string)ViewState["PreviousUUID"];
            objLogCfdiUpdate.NewUUID = (string)ViewState["NewUUID"];
            objLogCfdiUpdate.PreviousInvoiceNumber = (string)ViewState["PreviousInvoiceNumber"];
            objLogCfdiUpdate.NewInvoiceNumber = (string)ViewState["NewInvoiceNumber"];
            // The log row is inserted before the invoice changes, so the audit keeps the previous
            // UUID and number captured at upload time next to the raw XML.
            oLogCfdiUpdateBLL.InsertLogCfdiUpdate(objLogCfdiUpdate);
            
            FacturaVenta objFactura = new FacturaVenta();
            FacturaVentaBLL facturasBLL = new FacturaVentaBLL(getLoginInfo());
            objFactura.IdFactura = (int)ViewState["IdFactura"];
            objFactura.UUID = (string)ViewState["NewUUID"];
            objFactura.NumeroFactura = (string)ViewState["NewInvoiceNumber"];

            // Only the id, UUID and invoice number are set on this object; its other FacturaVenta
            // fields keep their defaults.
            facturasBLL.UpdateUUIDFromCFDI(objFactura);
            
            dlgConfirmUpgrade.VisibleOnLoad = true;
            lblSuccess.Text = Resources.SupplyTrack.ConfirmUpgradeText;
            // The text boxes are refreshed by hand because Page_Load does not reload them on
            // postback.
            this.txtNumeroFactura.Text = objLogCfdiUpdate.NewInvoiceNumber;
            this.txtUUID.Text = objLogCfdiUpdate.NewUUID;
        }

        #endregion

    }
}
