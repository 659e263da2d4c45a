/*
 * Lets a user with the required role find sale invoices and replace an invoice's UUID and number
 * with the values read from an uploaded CFDI XML. btnSearch fills the grid, and selecting a row
 * stores its IdFactura in a hidden field and switches ShowAndHideControls to result mode.
 * btnUpload_OnClick validates the file and, when every check passes, parks the old and new values
 * in ViewState and opens a confirmation dialog. btnContinueUpdate then writes a log record and the
 * update from those ViewState values. Order matters: Continue relies on ViewState keys that only a
 * successful upload sets, and upload relies on the hidden field set by a grid selection.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obout.ComboBox;
using Obout.Interface;
using DrameTec.Calendar2;
using SupplyTrack.BLL;
using SupplyTrack.Classes;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Properties;
using SupplyTrack.Resources;
using SupplyTrack.Tools;
using Obout.Grid;
using DataFilterMode = Obout.Grid.DataFilterMode;
using System.Xml;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ServiceModel;
using System.Security;
using System.ServiceModel.Web;
using System.Xml.Serialization;
using System.ServiceModel.Channels;
using TalmeRo.eHub.Common;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchSaleInvoiceCFDI : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Label lblSearchSaleInvoices;
        protected System.Web.UI.WebControls.Label lblLoadCFDI;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button ButtonConsultar;
        protected System.Web.UI.WebControls.HiddenField hdnIdFactura;
        protected System.Web.UI.WebControls.HiddenField hdnUUID;
        protected System.Web.UI.WebControls.Label lblNumeroFactura;
        protected System.Web.UI.WebControls.TextBox txtNumeroFactura;
        protected System.Web.UI.WebControls.Label lblInitDate;
        protected System.Web.UI.WebControls.Label lblInvoiceDate;
        protected System.Web.UI.WebControls.TextBox txtInitDate;
        protected System.Web.UI.WebControls.TextBox txtInvoiceDate;
        protected DrameTec.Calendar2.Calendar cldInitDate;
        protected AjaxControlToolkit.MaskedEditExtender mskInvoiceDate;
        protected AjaxControlToolkit.MaskedEditValidator vldInvoiceDate;
        protected System.Web.UI.WebControls.Label lblNoControl;
        protected System.Web.UI.WebControls.TextBox txtNoControl;
        protected System.Web.UI.WebControls.Label lblEndDate;
        protected System.Web.UI.WebControls.Label lblUUID;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected System.Web.UI.WebControls.TextBox txtUUID;
        protected DrameTec.Calendar2.Calendar cldEndtDate;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected System.Web.UI.WebControls.Label lblUploadFile;
        protected System.Web.UI.WebControls.FileUpload fupUploadFile;
        protected System.Web.UI.WebControls.Label lblMensaje;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.Button btnUpload;
        protected System.Web.UI.UpdatePanel udpGeneral;
        protected System.Web.UI.WebControls.Label lblMessages;
        protected Obout.Grid.Grid grdFacturasVenta;
        protected Obout.Grid.GridTemplate IdFacturaVenta;
        protected DrameTec.Window.Dialog dlgConfirmUpgrade;
        protected System.Web.UI.WebControls.Label lblSuccess;
        protected System.Web.UI.WebControls.Label Label4;
        protected DrameTec.Window.Dialog dlgUpdateUUID;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Button btnContinue;

        #region Propertie
        /// <summary>
        /// Built on every Page_Load from the resource base name in the AppStrings app setting.
        /// btnSearch uses it for its too-many-results message.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Backed by ViewState. btnUpload_OnClick sets it from the uploaded bytes and loads the XML
        /// from it in the same request.
        /// </summary>
        protected Stream File
        {
            get { return (Stream)ViewState["File"]; }
            set { ViewState["File"] = value; }
        }
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The access check runs on every request, postbacks included. Response.Redirect ends
            // the request for users without role "1660", so nothing below runs for them.
            SecurityBLL li = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);//Se creo la instancia de la Clase SecurityBLL para verificar el acceso de Usuario
            if (!li.IsInRole("1660"))
            {
                Response.Redirect("~/formas/noacceso.aspx");
            }

            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Search mode is set only on the first load. Afterwards, visibility is kept in view
            // state and changed by later ShowAndHideControls calls.
            if (!IsPostBack)
            {
                ShowAndHideControls("busqueda");
            }
        }
        /// <summary>
        /// Redirecting to the same URL issues a fresh GET. IsPostBack is then false, view state and
        /// the stored ViewState keys are discarded, and the page returns to search mode with empty
        /// boxes.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            Response.Redirect(Request.RawUrl);
        }
        /// <summary>
        /// Looks up one invoice by id. btnUpload_OnClick uses the first result to capture the UUID
        /// and number before they are replaced.
        /// </summary>
        protected IList<FacturaVenta> ConsultarDatos(int idFactura)
        {
            FacturaVentaBLL fvb = new FacturaVentaBLL(getLoginInfo());
            FacturaFinder ff = new FacturaFinder();
            IList<FacturaVenta> facturas = new List<FacturaVenta>();

            ff.IdFactura = idFactura;
            facturas = fvb.GetFacturasCFDI(ff);
            return facturas;
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            FacturaVentaBLL fvb = new FacturaVentaBLL(getLoginInfo());
            FacturaFinder ff = new FacturaFinder();
            IList<FacturaVenta> facturas = new List<FacturaVenta>();

            // The number and control number are trimmed and passed even when empty. The dates are
            // set only when their boxes contain text, and DateTime.Parse throws FormatException on
            // unreadable text.
            ff.NumeroFactura = txtNumeroFactura.Text.Trim();
            ff.NoControl = txtNoControl.Text.Trim();

            if (!txtInitDate.Text.Equals(string.Empty))
                ff.FechaInicial = DateTime.Parse(txtInitDate.Text);
            if (!txtEndDate.Text.Equals(string.Empty))
                ff.FechaFinal = DateTime.Parse(txtEndDate.Text);

            // Results are limited to the logged-in user's company.
            ff.IdCompania = getLoginInfo().IdCompany;


            facturas = fvb.GetFacturasCFDI(ff);

            // More than 100 matches shows the refine-search message and binds an empty grid;
            // exactly 100 still lists. Session["culture"] must be set, or ToString throws.
            if (facturas.Count > 100)
            {
                lblMessages.Visible = true;
                lblMessages.Text = LocRM.GetString("AfinarBusqueda");
                FillObjects.FillOboutGrid(grdFacturasVenta, null, Session["culture"].ToString());
            }
            else
            {
                lblMessages.Visible = false;
                lblMessages.Text = string.Empty;
                FillObjects.FillOboutGrid(grdFacturasVenta, facturas, Session["culture"].ToString());
            }

        }
        /// <summary>
        /// Takes the first selected record and keeps its IdFactura in hdnIdFactura for
        /// btnUpload_OnClick. It then switches to result mode and copies the row into the boxes,
        /// reparsing the invoice date and showing it as a short date in the current culture.
        /// </summary>
        protected void grdFacturasVenta_Select(object sender, GridRecordEventArgs e)
        {
            try
            {
                Hashtable dtSelectedRow = (Hashtable)e.RecordsCollection[0];
                hdnIdFactura.Value = dtSelectedRow["IdFactura"].ToString();

                ShowAndHideControls("resultado");

                txtNumeroFactura.Text = dtSelectedRow["NumeroFactura"].ToString();
                txtNoControl.Text = dtSelectedRow["NoControl"].ToString();
                txtInvoiceDate.Text = DateTime.Parse(dtSelectedRow["FechaFactura"].ToString()).ToShortDateString();
                txtUUID.Text = dtSelectedRow["UUID"].ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// "busqueda" shows the search filters, the grid and the search and clear buttons.
        /// "resultado" hides them, locks the boxes and shows the invoice date, the UUID and the
        /// upload controls. Any other value changes nothing.
        /// </summary>
        protected void ShowAndHideControls(string modo)
        {
            switch (modo)
            {
                case "busqueda":
                    grdFacturasVenta.Visible = true;
                    txtNumeroFactura.Enabled = true;
                    txtNoControl.Enabled = true;
                    lblInitDate.Visible = true;
                    txtInitDate.Visible = true;
                    lblEndDate.Visible = true;
                    txtEndDate.Visible = true;
                    lblInvoiceDate.Visible = false;
                    txtInvoiceDate.Visible = false;
                    lblUUID.Visible = false;
                    txtUUID.Visible = false;
                    cldInitDate.Enabled = true;
                    cldEndtDate.Visible = true;
                    lblSearchSaleInvoices.Visible = true;
                    lblLoadCFDI.Visible = false;
                    btnClear.Visible = true;
                    ButtonConsultar.Visible = false;
                    btnSearch.Visible = true;
                    lblUploadFile.Visible = false;
                    fupUploadFile.Visible = false;
                    btnUpload.Visible = false;

                    break;
                case "resultado":
                    grdFacturasVenta.Visible = false;
                    txtNumeroFactura.Enabled = false;
                    txtNoControl.Enabled = false;
                    txtInvoiceDate.Enabled = false;
                    txtUUID.Enabled = false;
                    lblInitDate.Visible = false;
                    txtInitDate.Visible = false;
                    lblEndDate.Visible = false;
                    txtEndDate.Visible = false;
                    lblInvoiceDate.Visible = true;
                    txtInvoiceDate.Visible = true;
                    lblUUID.Visible = true;
                    txtUUID.Visible = true;
                    cldInitDate.Enabled = false;
                    cldEndtDate.Visible = false;
                    lblSearchSaleInvoices.Visible = false;
                    lblLoadCFDI.Visible = true;
                    btnClear.Visible = false;
                    ButtonConsultar.Visible = true;
                    btnSearch.Visible = false;
                    lblUploadFile.Visible = true;
                    fupUploadFile.Visible = true;
                    btnUpload.Visible = true;
                    break;
            }
        }
        protected void btnUpload_OnClick(object sender, EventArgs e)
        {
            // Hides the message and both dialogs first, so each attempt starts clean and ends with
            // at most one outcome message or the confirmation dialog.
            lblMensaje.Visible = false;
            dlgUpdateUUID.VisibleOnLoad = false;
            dlgConfirmUpgrade.VisibleOnLoad = false;

            if (fupUploadFile.HasFile)
            {
                File = new MemoryStream(fupUploadFile.FileBytes);

                string extensionName = Path.GetExtension(fupUploadFile.PostedFile.FileName);

                // Only the exact extensions ".xml" and ".XML" pass. A name such as "a.Xml" gets
                // the OnlyXMLFiles message, as does a post with no file.
                if (extensionName == ".XML" || extensionName == ".xml")
                {
                    //con la información del xml obtengo elementos que nos confirman que estamos actualizando la misma factura
                    //recupero el idFactura de la página
                    int idFactura = Convert.ToInt32(hdnIdFactura.Value);

                    //obtengo los datos xml para actualizar
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the uploaded XML
                    // are not fetched.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(File);


                    LogCfdiUpdate item = new LogCfdiUpdate();
                    // A null result is reported as invalid XML. Otherwise NewUUID must be exactly
                    // 36 characters, the length of a hyphenated UUID (32 hex digits plus four
                    // hyphens).
                    item = ProcessCFDI.GetUUID(xmlDoc);

                    if (item != null)
                    {
                        if (item.NewUUID.Length == 36)
                        {
                            //doy de alta al log
                            FacturaVenta itemFactura = new FacturaVenta();
                            FacturaVentaBLL itemFacturaBLL = new FacturaVentaBLL(getLoginInfo());

                            itemFactura.IdFactura = idFactura;
                            itemFactura.UUID = item.NewUUID;

                            // The checks run in order, and the first failure sets its message.
                            // IsRelatedToAInvoice must be false, no linked pedimento may have
                            // status 'C', and the invoice's EDocument must be empty.
                            if (!itemFacturaBLL.IsRelatedToAInvoice(itemFactura))
                            {
                                //validar q la factura no este en un pedimento con folio
                                IList<Pedimento> pedimentos = new List<Pedimento>();
                                PedimentoBLL pedBLL = new PedimentoBLL(getLoginInfo());
                                pedimentos = pedBLL.SelectPedimentosByFactura(idFactura);
                                bool hasPedimento = false;

                                // The loop stops at the first pedimento with status 'C'; any other
                                // status leaves the update allowed.
                                if (pedimentos.Count > 0)
                                {
                                    foreach (Pedimento item1 in pedimentos)
                                    {
                                        if (item1.Estatus == 'C')
                                        {
                                            hasPedimento = true;
                                            break;
                                        }
                                    }
                                }

                                if (!hasPedimento)
                                {
                                    //validar si tiene COVE
                                    itemFactura = itemFacturaBLL.SelectStatusAndCove(idFactura);

                                    if (itemFactura != null)
                                    {
                                        // A null or empty EDocument both count as having no COVE.
                                        if ((itemFactura.EDocument == null || itemFactura.EDocument == ""))
                                        {
                                            IList<FacturaVenta> facturas = new List<FacturaVenta>();
                                            facturas = ConsultarDatos(idFactura);
                                            // The current UUID and number are captured before the
                                            // update so the log can record old and new side by
                                            // side. If the lookup finds nothing, empty strings are
                                            // stored.
                                            if (facturas.Count > 0)
                                            {
                                                ViewState["PreviousUUID"] = facturas[0].UUID;
                                                ViewState["PreviousInvoiceNumber"] = facturas[0].NumeroFactura;
                                            }
                                            else
                                            {
                                                ViewState["PreviousUUID"] = string.Empty;
                                                ViewState["PreviousInvoiceNumber"] = string.Empty;
                                            }

                                            // These ViewState values carry the validated data to
                                            // btnContinueUpdate on the next postback. Nothing is
                                            // written to the invoice until the user confirms the
                                            // dialog.
                                            ViewState["IdFactura"] = idFactura;
                                            ViewState["XMLUploaded"] = xmlDoc.OuterXml;
                                            ViewState["NewInvoiceNumber"] = item.NewInvoiceNumber;
                                            ViewState["NewUUID"] = item.NewUUID;

                                            dlgUpdateUUID.VisibleOnLoad = true;
                                        }
                                        else
                                        {
                                            lblMensaje.Visible = true;
                                            lblMensaje.Text = Resources.SupplyTrack.InvoiceHasCOVE;
                                        }
                                    }
                                }
                                else  //factura con pedimento pagado, no se puede actualizar UUID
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
                lblMensaje.Visible = true;
                lblMensaje.Text = Resources.SupplyTrack.OnlyXMLFiles;
            }
        }

        /// <summary>
        /// Closing the dialog leaves the ViewState values in place; the next successful upload
        /// overwrites them.
        /// </summary>
        protected void btnCancelUpdate(object sender, EventArgs e)
        {
            dlgUpdateUUID.VisibleOnLoad = false;
            dlgConfirmUpgrade.VisibleOnLoad = false;
            lblMensaje.Visible = false;
        }

        /// <summary>
        /// Reads the values parked by btnUpload_OnClick. The (int) cast of IdFactura throws if no
        /// upload in this page's view state reached the confirmation step.
        /// </summary>
        protected void btnContinueUpdate(object sender, System.EventArgs e)
        {
            dlgUpdateUUID.VisibleOnLoad = false;

            LogCfdiUpdate itemLogCfdiUpdate = new LogCfdiUpdate();
            LogCfdiUpdateBLL itemLogCfdiUpdateBLL = new LogCfdiUpdateBLL(getLoginInfo());

            itemLogCfdiUpdate.Login = getLoginInfo().Login;
            itemLogCfdiUpdate.DateOfUpdate = System.DateTime.Now;
            itemLogCfdiUpdate.IdFactura = (int)ViewState["IdFactura"];
            itemLogCfdiUpdate.XMLUploaded = (String)ViewState["XMLUploaded"];
            itemLogCfdiUpdate.PreviousUUID = (String)ViewState["PreviousUUID"];
            itemLogCfdiUpdate.NewUUID = (String)ViewState["NewUUID"];
            itemLogCfdiUpdate.PreviousInvoiceNumber = (String)ViewState["PreviousInvoiceNumber"];
            itemLogCfdiUpdate.NewInvoiceNumber = (String)ViewState["NewInvoiceNumber"];

            // The log row, holding both the previous and the new UUID and number, is written
            // first, and only then is the invoice itself updated.
            itemLogCfdiUpdateBLL.InsertLogCfdiUpdate(itemLogCfdiUpdate);

            //proceso de actualizacion
            FacturaVenta itemFactura = new FacturaVenta();
            FacturaVentaBLL itemFacturaBLL = new FacturaVentaBLL(getLoginInfo());

            itemFactura.IdFactura = (int)ViewState["IdFactura"];
            itemFactura.UUID = (String)ViewState["NewUUID"];
            itemFactura.NumeroFactura = (String)ViewState["NewInvoiceNumber"];

            itemFacturaBLL.UpdateUUIDFromCFDI(itemFactura);

            dlgConfirmUpgrade.VisibleOnLoad = true;
            lblSuccess.Text = Resources.SupplyTrack.ConfirmUpgradeText;


            // Shows the new values in the locked boxes so the page reflects the update without a
            // new search.
            txtNumeroFactura.Text = itemLogCfdiUpdate.NewInvoiceNumber;
            txtUUID.Text = itemLogCfdiUpdate.NewUUID;
        }

        #endregion
    }
}
