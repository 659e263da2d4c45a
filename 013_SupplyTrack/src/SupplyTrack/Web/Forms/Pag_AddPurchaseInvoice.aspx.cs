/*
 * Drives a purchase invoice page: it opens packing popups, builds a pre-packing record from the
 * invoice details, reduces the detail lines' ERP statuses to one status text, toggles the fiscal
 * or temporary number fields, prefills a new invoice from a cargo release given in the query
 * string, streams PDF and MAINX30 output, and reopens closed invoices. Most handlers take the
 * invoice id from the hdnInvoiceId hidden field or the IdInvoice property, and several share state
 * through Session keys such as "detalles", "culture" and "tmpIdCustomer". Popups are opened by
 * registering startup scripts, so each window opens in the browser after the postback response
 * renders. Some handlers call other click handlers directly so that those handlers' validation and
 * display logic fills the related fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.ServiceModel;
using System.Data;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obout.Grid;
using Obout.Window;
using Obout.Interface;
using Obout.ComboBox;
using Obout.SuperForm;
using Obout.Splitter;
using Obout.Ajax.UI.TreeView;
using Obout.ListBox;
using Obout.Ajax.UI.HTMLEditor;
using Resources;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.Objects.Others;
using MELTEMEX.SupplyTrack.Clases;
using Brimelor.Shared;
using Brimelor.Shared.Documentation.BLL;
using System.Web.Services;
using Microsoft.ApplicationBlocks.Data;
using Brimelor.Shared.Documentation.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        /// <summary>
        /// Opens the package configuration popup for the release detail held in hdnReleaseDetails,
        /// with ReleaseInvoice=1 added; the hidden value is put into the URL exactly as it was
        /// posted.
        /// </summary>
        protected void btnPackingRelease_Click(object sender, EventArgs e)
        {
            LoginInfo l_login = getLoginInfo();
            string ReleaseDetail = hdnReleaseDetails.Value;


            // The script is registered under type and key "me", the same key savePrePackingList
            // uses; ScriptManager keeps only the first registration of a given type and key in one
            // response.
            ScriptManager.RegisterStartupScript(
            this.Page,
            GetType(),
            "me",
            "window.open('Pop_PackagesConfiguration.aspx?IdReleaseDetail=" + ReleaseDetail + "&ReleaseInvoice=1',null,'width=900,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');",
            true);
        }

        #region   Invoices Pre-Packing

        /// <summary>
        /// Creates one pre-packing header for the invoice, then one pre-packing detail per invoice
        /// detail returned for pre-packing, and opens the configuration popup with the invoice id
        /// and status; hdnInvoiceId must hold an integer or int.Parse throws before anything is
        /// inserted.
        /// </summary>
        protected void savePrePackingList()
        {
            int InvoiceId = int.Parse(hdnInvoiceId.Value);
            LoginInfo l_login = getLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(l_login);
            FacturaCompra l_invoice = facturaCompraBLL.Select(InvoiceId);
            // The invoice's status indicator is read here only to pass it to the popup through the
            // IndicadorEstado query parameter.
            string l_InvoiceStatus = l_invoice.IndicadorEstado;

            PackagesConfiguration prepackages = new PackagesConfiguration();
            FacturaDetalleFinder finderDetails = new FacturaDetalleFinder();
            FacturaDetalleBLL detailBLL = new FacturaDetalleBLL(l_login);
            PackagesConfigurationBLL packagesConfigurationBLL = new PackagesConfigurationBLL(l_login);
            PackagesConfiguration newprepack = new PackagesConfiguration();
            int idprepacking = -1;

            prepackages = packagesConfigurationBLL.SelectPrePackagebyInvoice(InvoiceId);

            newprepack.IdInvoice = InvoiceId;
            // The header row is inserted with only IdInvoice set; the id it returns links every
            // detail row inserted below to this header.
            idprepacking = packagesConfigurationBLL.Insert(newprepack);

            IList<FacturaDetalle> lstInvoiceDetails = new List<FacturaDetalle>();
            finderDetails.IdFactura = InvoiceId;
            lstInvoiceDetails = detailBLL.SelectInvoiceDetailsforPrePacking(finderDetails);


            // The same newprepack object is reused for each detail, so each iteration overwrites
            // the previous values; IdInvoice stays set from the header. For example, details with
            // CantidadUMP 10 and 4 give two rows, 10/10 and 4/4.
            foreach (FacturaDetalle invoicedetail in lstInvoiceDetails)
            {
                newprepack.IdPrePackage = idprepacking;
                newprepack.IdInvoiceDetail = invoicedetail.IdDetalleFactura;
                // Quantity and CantidadsinEmpaque both start at the full CantidadUMP, so each line
                // begins with all of its units still unpacked.
                newprepack.Quantity = invoicedetail.CantidadUMP;
                newprepack.CantidadsinEmpaque = invoicedetail.CantidadUMP;
                newprepack.IdOrderDetail = invoicedetail.IdPartesXOrdenCompra;
                packagesConfigurationBLL.InsertDetallePrePacking(newprepack);
            }

            ScriptManager.RegisterStartupScript(
            this.Page,
            GetType(),
            "me",
            "javascript:window.open('Pop_PackagesConfiguration.aspx?IdInvoice=" + InvoiceId + "&IndicadorEstado=" + l_InvoiceStatus + "',null,'width=900,height=400,top=20,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');",
            true);

        }
        #endregion

        /// <summary>
        /// Handles the confirm button of the close dialog: it closes the invoice named by the
        /// hidden id, stops the dialog from showing on the next load and shows the MAINX30 button.
        /// </summary>
        protected void btnContinueCloseInv_Click(object sender, EventArgs e)
        {
            int InvoiceId = int.Parse(hdnInvoiceId.Value);
            CloseInvoice(InvoiceId);
            DlgConfirmClose.VisibleOnLoad = false;
            btnMainx30.Visible = true;
        }
        /// <summary>
        /// Cancelling only hides the confirm dialog; the invoice is left as it is.
        /// </summary>
        protected void btnCancelCloseInv_Click(object sender, EventArgs e)
        {
            DlgConfirmClose.VisibleOnLoad = false;
        }

        /// <summary>
        /// Reduces the ERP statuses of all detail lines of IdInvoice to one status id, then asks
        /// the BLL for that status's text in the user's culture. The first line seeds the
        /// candidate. A later, different status replaces the candidate only under the precedence
        /// rules below. For example, lines Sent, AcceptedERP, FailedQueue give Sent, then Sent
        /// again (AcceptedERP does not displace it), then FailedQueue.
        /// </summary>
        protected string SelectStatus()
        {
            LoginInfo l_login = getLoginInfo();
            string resultado = string.Empty;
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            FacturaDetalle pfilter = new FacturaDetalle();
            FacturaDetalleBLL bll = new FacturaDetalleBLL(l_login);
            finder.IdFactura = IdInvoice;
            IList<FacturaDetalle> detalles = bll.Select(finder);
            // -1 marks that no status has been seen yet; if the invoice has no detail lines, -1 is
            // what reaches SelectStatusFacturaERP.
            int estadoComparar = -1;

            //Aplicar validaciones de estados
            foreach (FacturaDetalle detalle in detalles)
            {
                int estadoActual = detalle.IdStatusInvoiceDetailERP;

                if (estadoComparar == -1) //Contenido cero Inicializar el primer estado registrado
                {
                    estadoComparar = estadoActual;
                }
                else if (estadoComparar != estadoActual) //Inicio de Comparación de estados 
                {
                    // When the candidate is not one of Sent, AcceptedHub, AcceptedERP, FailedQueue
                    // or FailedERP, the line's differing status takes its place, so intermediate
                    // statuses give way to later ones.
                    if (!(estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.Sent
                    || estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.AcceptedHub
                    || estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.AcceptedERP
                    || estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.FailedQueue
                    || estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.FailedERP)
                    || (estadoActual == (int)Objects.Enums.InvoiceDetailStatusERP.LogEvents
                    && estadoActual == (int)Objects.Enums.InvoiceDetailStatusERP.Waiting
                    && estadoActual == (int)Objects.Enums.InvoiceDetailStatusERP.FailedHub
                    && estadoActual == (int)Objects.Enums.InvoiceDetailStatusERP.FailedERP))
                    {
                        estadoComparar = estadoActual;
                    }
                    else
                    {
                        // A candidate in the sent or accepted group can be replaced only by
                        // FailedQueue or FailedERP; any other differing status is ignored.
                        if (estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.Sent
                        || estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.AcceptedHub
                        || estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.AcceptedERP)
                        {
                            if (estadoActual == (int)Objects.Enums.InvoiceDetailStatusERP.FailedQueue
                            || estadoActual == (int)Objects.Enums.InvoiceDetailStatusERP.FailedERP)
                            {
                                estadoComparar = estadoActual;
                            }
                        }
                        else
                        {
                            // From FailedQueue, the only move is to FailedERP.
                            if (estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.FailedQueue
                            && estadoActual == (int)Objects.Enums.InvoiceDetailStatusERP.FailedERP)
                            {
                                estadoComparar = estadoActual;
                            }
                        }
                    }
                }
                //Fin de Comparación de estados 

                if (estadoComparar == (int)Objects.Enums.InvoiceDetailStatusERP.FailedERP)
                    break;
            }

            pfilter.Culture = l_login.Culture;
            // The chosen id travels in a FacturaDetalle filter together with the culture, and the
            // BLL resolves it to the display text that is returned.
            pfilter.IdStatusInvoiceDetailERP = estadoComparar;
            resultado = bll.SelectStatusFacturaERP(pfilter);

            return resultado;
        }

        /// <summary>
        /// Shared handler for the document type radio buttons; the branch depends on whether the
        /// sender's ClientID contains "Fiscal". The fiscal branch shows the series fields and, on a
        /// closed invoice, re-enables the series, number, apply button and state and city
        /// checkboxes. The temporary branch hides them and disables those same controls.
        /// </summary>
        protected void temporary_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdbDocumentType = (RadioButton)sender;
            if (rdbDocumentType.ClientID.Contains("Fiscal"))
            {
                lblSerie.Visible = true;
                txtSerie.Visible = true;
                lblInvoiceNumber.Text = Resources.SupplyTrack.InvoiceNumber;
                // A saved invoice that already has a temporary number keeps that number visible
                // next to the fiscal one; otherwise the number box is cleared, because a number
                // typed without a series does not carry over.
                if (hdnInvoiceId.Value != string.Empty && lblTemporaryNumber.Text != string.Empty)
                {
                    lblTemporaryNumberTitle.Visible = true;
                    lblTemporaryNumber.Visible = true;
                }
                else
                {
                    //Borra el Numero de Factura ya que no contiene serie.
                    txtInvoiceNumber.Text = string.Empty;
                }
                if (StatusIndicator == InvoiceStatusIndicator.Closed)
                {
                    txtSerie.Enabled = true;
                    txtInvoiceNumber.Enabled = true;
                    btnAply.Enabled = true;
                    chkState.Enabled = true;
                    chkCity.Enabled = true;
                }
            }
            else
            {
                lblTemporaryNumberTitle.Visible = false;
                lblTemporaryNumber.Visible = false;
                lblSerie.Visible = false;
                txtSerie.Visible = false;
                lblInvoiceNumber.Text = Resources.SupplyTrack.TemporaryInvoiceNumber;
                // Only an unsaved invoice (IdInvoice below 0) gets a generated temporary number:
                // 12 digits for year, month, day, hour and minute from the server clock. Two
                // switches within the same minute produce the same number.
                if (IdInvoice < 0)
                {
                    string numtemporal = System.DateTime.Now.ToString("yyyyMMddHHmm");
                    txtInvoiceNumber.Text = numtemporal;
                }

                if (StatusIndicator == InvoiceStatusIndicator.Closed)
                {
                    txtSerie.Enabled = false;
                    txtInvoiceNumber.Enabled = false;
                    btnAply.Enabled = false;
                    chkState.Enabled = false;
                    chkCity.Enabled = false;
                }
            }
            // The order selector follows the miscellaneous radio here too, the same as in
            // rdbMiscelaneous_CheckedChanged, so any document type change reapplies it.
            tblOrderSelector.Visible = !rdbMiscelaneous.Checked;
            lblOrder.Visible = !rdbMiscelaneous.Checked;
        }

        #region "Proformas from Purchase Invoices"
        /// <summary>
        /// Loads the proforma invoices related to idinvoice directly through the DAL; the grid is
        /// bound only when at least one is found, and otherwise it is not bound during this
        /// request.
        /// </summary>
        protected void Fill_Proformas(int idinvoice)
        {
            IList<FacturaCompra> lstInvoices = new List<FacturaCompra>();
            FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();

            lstInvoices = facturaCompraDAL.SelectProformasInvoicesFromInvoice(idinvoice);

            if (lstInvoices.Count > 0)
            {
                grdProformaInvoices.DataSource = lstInvoices;
                grdProformaInvoices.DataBind();
            }

        }

        /// <summary>
        /// Uses only the first selected row: its IdFactura is stored in Session under
        /// "tmpIdPurchaseInvoice", and the page is then requested again, keeping SCM=1 when the SCM
        /// flag is set.
        /// </summary>
        protected void grdProformaInvoices_Select(object sender, GridRecordEventArgs e)
        {
            try
            {
                Hashtable fila = (Hashtable)e.RecordsCollection[0];
                Session.Add("tmpIdPurchaseInvoice", int.Parse(fila["IdFactura"].ToString()));
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            // With endResponse true, Redirect ends the current request, so no code after this line
            // runs.
            Response.Redirect("~/WEB/Forms/Pag_AddPurchaseInvoice.aspx" + (this.SCM ? "?SCM=1" : string.Empty), true);
        }

        /// <summary>
        /// Returns true exactly when the BLL lookup of a related closed purchase order for
        /// idInvoice returns a non-null invoice; a null result gives false.
        /// </summary>
        private Boolean isClosedPurchaseOrder(int idInvoice)
        {
            Boolean result = false;

            LoginInfo l_login = getLoginInfo();
            FacturaCompraBLL bll = new FacturaCompraBLL(l_login);
            FacturaFinder finder = new FacturaFinder();
            FacturaCompra filter = new FacturaCompra();
            finder.IdFactura = idInvoice;
            filter = bll.SelectInvoiceRelatedPurchaseOrderClosed(finder);

            if (filter != null)
            {
                result = true;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Makes the pre-packing difference dialog show on the next render;
        /// btnShowPrePackingList_Click turns it off again.
        /// </summary>
        protected void ShowPopDifferencePrePacking()
        {
            this.dlgMessageDifferencePrePackinglist.VisibleOnLoad = true;
        }


        /// <summary>
        /// Hides the difference dialog and opens the pre-packing fix-difference URL for the current
        /// invoice; its script key, "OpenPackagesConfig", differs from "me", so it does not collide
        /// with the other popup registrations.
        /// </summary>
        protected void btnShowPrePackingList_Click(object sender, EventArgs e)
        {
            this.dlgMessageDifferencePrePackinglist.VisibleOnLoad = false;
            FacturaCompra currentInvoice = GetCurrentInvoice();
            ScriptManager.RegisterStartupScript(
            this.Page,
            GetType(),
            "OpenPackagesConfig",
            "window.open('" + Urls.PrePackingList_ConfigurationFixDiff((object)currentInvoice.IdFactura) + "',null,'width=900,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');",
            true);
        }

        /// <summary>
        /// Loads the export invoice dataset for IdInvoice in the user's culture, renders it through
        /// the CommercialInvoice report as PDF bytes, and hands the bytes to PrintFile for
        /// download.
        /// </summary>
        protected void btnExportInvoice_Click(object sender, EventArgs e)
        {
            LoginInfo l_login = getLoginInfo();
            DataSet ds = new DataSet();
            // The report path is relative to this page and is mapped to a physical path with
            // Server.MapPath before rendering.
            String str_reportPath = "../../Reportes/CommercialInvoice.rpt";

            ds = clsFacturas.ConsultarFacturaExportacion(ApplicationSettings.ConnectionString, this.IdInvoice, l_login.Culture);
            byte[] bytes = clsImpresionDocumentos.CrearArchivo(Server.MapPath(str_reportPath), ds, CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);
            PrintFile(bytes);

        }

        /// <summary>
        /// Encrypts the PDF into a temporary file under the ReportPath app setting, reads the file
        /// back into memory, deletes it and streams the bytes as an attachment named
        /// NombreArchivo.pdf. Any exception is written to the response as text.
        /// </summary>
        private void PrintFile(byte[] pdf)
        {
            try
            {
                // The file name is the current tick count, so concurrent exports get distinct
                // names unless they start on the same tick.
                string filename1 = (DateTime.Now.Ticks).ToString() + ".pdf";
                // ReportPath is joined to the file name by plain concatenation, so the setting
                // must end with a path separator.
                FileStream output1 = new FileStream(System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + filename1, FileMode.Create, FileAccess.Write, FileShare.None);
                iTextSharp.text.pdf.PdfReader reader1 = new iTextSharp.text.pdf.PdfReader(pdf);
                // Strong encryption with an empty user password lets the document open without a
                // password; the owner password comes from the PDFEncryptPassword setting, and
                // printing is the only permission granted.
                iTextSharp.text.pdf.PdfEncryptor.Encrypt(reader1, output1, true, string.Empty, System.Configuration.ConfigurationSettings.AppSettings["PDFEncryptPassword"], iTextSharp.text.pdf.PdfWriter.AllowPrinting);
                output1.Close();
                FileStream oSourceStream1 = System.IO.File.Open(System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + filename1, FileMode.Open);
                // The buffer is sized to the file length, so the whole encrypted document is read
                // in one call; the cast to int limits this to files under 2 GB.
                byte[] buffer1 = new byte[oSourceStream1.Length];
                oSourceStream1.Read(buffer1, 0, (int)oSourceStream1.Length);
                oSourceStream1.Close();
                //Delete file in servers
                if (File.Exists(System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + filename1))
                    File.Delete(System.Configuration.ConfigurationSettings.AppSettings["ReportPath"] + filename1);

                // Clearing the content and headers removes any page output already buffered, so
                // the response carries only the PDF bytes and the attachment header.
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                Response.ContentType = "application/pdf";
                Response.AddHeader("Content-Disposition", "attachment;filename=NombreArchivo.pdf");
                Response.BinaryWrite(buffer1);
                Response.Flush();
                Response.End();
                Response.Close();
            }
            catch (Exception exc)
            {
                Response.Write(exc.Message);
            }
        }


        /// <summary>
        /// Removes the first detail with the given IdDetalleFactura from the "detalles" session
        /// list, rebinds the items grid in the session culture and stores the list back.
        /// Session["detalles"] must be set, or the foreach throws on null. If no detail matches,
        /// the list is unchanged but the grid is still rebound.
        /// </summary>
        public void DeleteDetailBeforeApplyProforma(int IdInvoiceDetail)
        {
            IList<FacturaDetalleCompra> lstDetalles = Session["detalles"] != null ? (IList<FacturaDetalleCompra>)Session["detalles"] : null;


            int indice = -1;
            foreach (FacturaDetalleCompra detalle in lstDetalles)
            {
                if (detalle.IdDetalleFactura == IdInvoiceDetail)
                {
                    // The index is taken and the loop is left before removal, because removing an
                    // item while a foreach enumerates the list would invalidate the enumerator.
                    indice = lstDetalles.IndexOf(detalle);
                    break;
                }
            }
            if (indice != -1)
            {
                lstDetalles.RemoveAt(indice);
            }

            FillObjects.FillOboutGrid(this.grdPurchaseInvoiceItems, lstDetalles, Session["culture"].ToString());
            Session["detalles"] = lstDetalles;
        }

        /// <summary>
        /// Sums the amount, tax and total of the given invoice items and services
        /// </summary>
        /// <param name="lstDetails">Items of the invoice</param>
        /// <param name="lstServices">Services of the invoice</param>
        private void calculateInvoiceTotals(IList<FacturaDetalleCompra> lstDetails, IList<FacturaDetalleServicio> lstServices)
        {
            decimal totalCost = 0;
            decimal totalTax = 0;
            decimal total = 0;

            // Items and services add into the same three sums. For example, an item of 100/16/116
            // plus a service of 50/8/58 gives cost 150, tax 24 and total 174. Either list being
            // null throws.
            foreach (FacturaDetalleCompra detail in lstDetails)
            {
                totalCost += detail.Importe;
                totalTax += detail.Impuesto;
                total += detail.Total;
            }

            foreach (FacturaDetalleServicio service in lstServices)
            {
                totalCost += service.Importe;
                totalTax += service.Impuesto;
                total += service.Total;
            }
        }

        /// <summary>
        /// Prefills a new purchase invoice from the cargo release named in the query string. It
        /// finds the matching invoice, takes the next number, sets today's date, selects the combo
        /// values, fills supplier, consignee, carrier and buyer, binds an empty item grid, loads
        /// today's exchange rate and hides the actions that need a saved invoice. Only
        /// SupplyTrackValidationException is caught; missing or non-numeric query values throw out
        /// of the method.
        /// </summary>
        protected void New_InvoiceFromCargoRelease()
        {
            try
            {
                // IdCargoRelease, IdProveedor and IdCliente must all be present and numeric, or
                // these parses throw.
                int idRelease = int.Parse(Request.QueryString["IdCargoRelease"].ToString());
                int idSupplier = int.Parse(Request.QueryString["IdProveedor"].ToString());
                int idConsignee = int.Parse(Request.QueryString["IdCliente"].ToString());

                LoginInfo l_login = getLoginInfo();
                FacturaCompraBLL objFacCompraBLL = new FacturaCompraBLL(l_login);
                NumberPatternBLL numPatternBLL = new NumberPatternBLL(l_login);
                NumberPattern pattern = numPatternBLL.SearchPatternFor(InvoiceObjectType.Purchases);
                UbicacionBLL ubiBLL = new UbicacionBLL(l_login);
                EntidadBLL etyBLL = new EntidadBLL(l_login);
                CargoReleaseBLL relBll = new CargoReleaseBLL(l_login);

                FacturaCompra compra = GetInvoiceFromCargoRelease();

                #region"Next available number"

                // A number is generated only when a purchases pattern exists and is automatic;
                // otherwise the number box is left for the user to fill.
                if (pattern != null && pattern.Automatic)
                {
                    txtInvoiceNumber.Text = numPatternBLL.NextInvoiceNumber(pattern);
                }

                #endregion

                // The hidden field and the visible textbox both get today's date as a short date
                // string in the server's current culture.
                hdnDateInvoice.Value = txtInvoiceDate.Text = DateTime.Now.ToShortDateString();
                dteInvoice.SelectedDate = DateTime.Now;

                // Each combo is set only when the invoice's id is positive and present in the
                // combo's items, so a missing id or an option not in the list leaves the default
                // selection.
                if ((compra.IdIncoterm > 0) && (cmbIncoterm.Items.FindByValue(compra.IdIncoterm.ToString()) != null))
                {
                    cmbIncoterm.SelectedValue = compra.IdIncoterm.ToString();
                }

                if ((compra.IdMoneda > 0) && (cmbCurrency.Items.FindByValue(compra.IdMoneda.ToString()) != null))
                {
                    cmbCurrency.SelectedValue = compra.IdMoneda.ToString();
                }

                if ((compra.IdFormaPago > 0) && (cmbPaymentTerms.Items.FindByValue(compra.IdFormaPago.ToString()) != null))
                {
                    cmbPaymentTerms.SelectedValue = compra.IdFormaPago.ToString();
                }
                txtCurrencyFactor.Text = compra.FactorMoneda.ToString();

                #region "PurchaseOrder Supplier"

                try
                {
                    Ubicacion locSupplier = new Ubicacion();
                    Entidad supplier = etyBLL.Select(compra.IdProveedor);

                    // The supplier location is resolved in this order: the supplier's default
                    // location, then a lookup by entity and number, then SelectCustomerDefault
                    // when no location id of at least 1 was found.
                    if (supplier.IdDefaultLocation > 0)
                    {
                        locSupplier = ubiBLL.Select(supplier.IdDefaultLocation);
                    }
                    else
                    {
                        locSupplier.IdEntidad = supplier.IdEntidad;
                        locSupplier.NumeroUbicacion = supplier.NumeroEntidad;
                        locSupplier = ubiBLL.selectLocationEntity(locSupplier);
                    }
                    if (locSupplier.IdUbicacion < 1)
                    {
                        locSupplier = objFacCompraBLL.SelectCustomerDefault();
                    }
                    hdnSupplierLocationId.Value = locSupplier.IdUbicacion.ToString();

                    // Calling the validation handler directly runs the same checks and field
                    // filling as clicking the button, using the hidden location id just set.
                    btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }


                #endregion

                #region "PurchaseOrder Customer"

                try
                {
                    Ubicacion locConsignee = new Ubicacion();
                    // With IdCliente of 0 or less, locConsignee stays a fresh Ubicacion and is
                    // skipped by the IdUbicacion check below.
                    if (compra.IdCliente > 0)
                    {
                        Entidad consignee = etyBLL.Select(compra.IdCliente);

                        if (Request.QueryString["IdCargoRelease"] != null)
                        {
                            IList<CargoReleaseDetails> lstReleaseDetails = relBll.SelectCargoReleaseDetail(new CargoReleaseDetailFinder() { IdCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"].ToString()) });

                            // A release with exactly one detail uses that detail's destination
                            // location; with any other count, for example three details, the
                            // consignee's default location is used instead.
                            if (lstReleaseDetails.Count == 1)
                            {
                                locConsignee = ubiBLL.Select(lstReleaseDetails[0].IdDestinationLocation);
                            }
                            else
                            {
                                locConsignee = ubiBLL.Select(consignee.IdDefaultLocation);
                            }
                        }
                        else
                        {
                            if (consignee.IdDefaultLocation > 0)
                            {
                                locConsignee = ubiBLL.Select(consignee.IdDefaultLocation);
                            }
                            else
                            {
                                locConsignee.IdEntidad = consignee.IdEntidad;
                                locConsignee.NumeroUbicacion = consignee.NumeroEntidad;
                                locConsignee = ubiBLL.selectLocationEntity(locConsignee);
                            }
                        }
                    }
                    if (locConsignee != null && locConsignee.IdUbicacion > 0)
                    {
                        if (locConsignee != null)
                        {
                            this.Show_Customer(locConsignee);
                            // HttpSessionState.Add replaces any existing value, so these keys
                            // always hold the consignee just resolved.
                            Session.Add("tmpIdCustomer", locConsignee.IdEntidad);
                            Session.Add("tmpIdLocationCustomer", locConsignee.IdUbicacion);

                            hdnDestinationLocationId.Value = locConsignee.IdUbicacion.ToString();

                            btnValidateDestination_Click1(btnValidateDestination, new EventArgs());
                        }
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }
                #endregion                
                #region "Carrier"
                // The carrier is the release's transport supplier. Its entity id goes into
                // hdnCarrierLocationId before the carrier handler runs. This block sits outside
                // the inner try blocks, so a validation exception here jumps to the outer catch
                // and skips the buyer, grid, exchange rate and button hiding steps.
                Entidad carrier = etyBLL.Select(relBll.Select(idRelease).IdTransportSupplier);
                if (carrier != null)
                {
                    hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();

                    btnValidateCarrier_Click(this, new EventArgs());
                }
                #endregion
                #region "Buyer"
                IList<User> userList = new List<User>();
                UserFinder userFilter = new UserFinder();
                UserBLL userBll = new UserBLL(l_login);
                // The buyer is cleared when the invoice has no login; otherwise the first user
                // returned for that login fills the autocomplete's value and text.
                if (String.IsNullOrEmpty(compra.Login))
                {
                    txtAutoCompBuyer.Clear();
                }
                else
                {
                    userFilter.Login = compra.Login;
                    userList = userBll.SelectByLogin(userFilter);
                    if (userList.Count > 0)
                    {
                        txtAutoCompBuyer.valueID = userList[0].Login;
                        txtAutoCompBuyer.Text = userList[0].Name;
                    }
                }
                #endregion
                // An empty item list is bound so the grid renders with no rows in the session
                // culture.
                FillObjects.FillOboutGrid(this.grdPurchaseInvoiceItems, new List<FacturaDetalleCompra>(), Session["culture"].ToString());

                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(l_login);
                TipoCambio tipoCambio = tipoCambioBLL.SelectExchangeRate(DateTime.Now);
                // The rate is shown with four decimals in the current culture; for example, 18.25
                // is displayed as "18.2500".
                txtCurrencyChange.Text = tipoCambio.TipoDeCambio.ToString("N4");

                //Ocultar Boton Agregar Item
                this.btnAddDetailsFromOrderDetails.Visible = false;
                btnAddNewItem.Visible = false;

                //Ocultar boton de nueva factura desde esta
                btnSameInvoiceNew.Visible = false;

                //Ocultar boton de generar ordenes
                btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                // Both visibility and display are set, so the hidden button keeps no space in the
                // layout either.
                btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");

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

            catch (SupplyTrackValidationException ex)
            {
                //error with the SupplyTrackValidationException object so show an error message.       
                lblExceptions.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }

        }
        /// <summary>
        /// Returns the first invoice of the cargo release whose supplier and client match the query
        /// string. It returns a new, empty FacturaCompra when there is no IdCargoRelease or no
        /// invoice matches, so the caller's "greater than zero" checks skip every field. IdCompania
        /// must also be numeric, or its parse throws.
        /// </summary>
        public SupplyTrack.Objects.FacturaCompra GetInvoiceFromCargoRelease()
        {
            LoginInfo login = getLoginInfo();
            FacturaCompraBLL objFacCompraBLL = new FacturaCompraBLL(getLoginInfo());
            FacturaCompra compra = new FacturaCompra();

            if (Request.QueryString["IdCargoRelease"] != null)
            {
                int idCargoRelease = int.Parse(Request.QueryString["IdCargoRelease"].ToString());
                int idProveedor = int.Parse(Request.QueryString["IdProveedor"].ToString());
                int idCliente = int.Parse(Request.QueryString["IdCliente"].ToString());

                int idCompany = int.Parse(Request.QueryString["IdCompania"].ToString());

                IList<FacturaCompra> lstFacturaCompra = objFacCompraBLL.GetInvoices(idCargoRelease);

                foreach (FacturaCompra factura in lstFacturaCompra)
                {
                    if (factura.IdProveedor == idProveedor && factura.IdCliente == idCliente)
                    {
                        compra = factura;
                        break;
                    }
                }
            }
            return compra;
        }

        /// <summary>
        /// Page method that clients call by script. It reloads the invoice and returns six strings
        /// in fixed order: subtotal, taxes, withholdings, advances, total and dollar value. Each
        /// uses "N2" in the request's culture, and callers read them by position.
        /// </summary>
        [WebMethod]
        public static string[] calculateInvoiceAndServicesTotalItemsWebMethod(int idInvoice)
        {
            LoginInfo l_login = getLoginInfo();
            FacturaCompraBLL objFacCompraBLL = new FacturaCompraBLL(l_login);

            FacturaCompra compra = objFacCompraBLL.Select(idInvoice);
            return new string[] {
            compra.Subtotal.ToString("N2")
            , compra.Impuestos.ToString("N2")
            , compra.Retenciones.ToString("N2")
            , compra.Anticipos.ToString("N2")
            , compra.Total.ToString("N2")
            , compra.ValorDolar.ToString("N2")
            };
        }

        #region Invoices Notes

        /// <summary>
        /// With a positive comment block id, the button opens Pop_ShowNotes for that block in the
        /// window named "OpenCommentBlock", so repeated clicks reuse one window; the URL is built
        /// from the DirSitio setting. Otherwise the button is hidden, has no client script and is
        /// disabled.
        /// </summary>
        private void showLinkNotes(ref Button lnkBtnNotes, int idInitialCommentBlock)
        {
            string onClientClickNotas = string.Empty;
            string ConfigWindow = string.Empty;
            string ReferenciaWindow = string.Empty;

            lnkBtnNotes.Visible = true;

            if (idInitialCommentBlock > 0)
            {
                ConfigWindow = "'width=500,height=300,top=250,left=50,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'";

                ReferenciaWindow = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"].ToString() + "/WEB/Forms/Pop_ShowNotes.aspx";
                onClientClickNotas = "window.open('" + ReferenciaWindow + "?IdCommentBlock=" + idInitialCommentBlock.ToString() + "','OpenCommentBlock'," + ConfigWindow + ");";

                lnkBtnNotes.OnClientClick = onClientClickNotas;

                lnkBtnNotes.Visible = true;
            }
            else
            {
                lnkBtnNotes.Visible = false;
                lnkBtnNotes.OnClientClick = string.Empty;
                lnkBtnNotes.Enabled = false;
            }
        }

        #endregion
        #region MainX30

        /// <summary>
        /// For a saved invoice (IdInvoice above 0), builds the MAINX30 structure and streams it as
        /// a plain text download under the configured name. When bSendToCustomBroker is true, it
        /// also sends the structure to the broker. A null structure raises a validation exception,
        /// and an unsaved invoice does nothing.
        /// </summary>
        protected void SendMainx30ToCustomBroker(bool bSendToCustomBroker)
        {
            FacturaBLL InvoiceBll = new FacturaBLL(getLoginInfo());
            if (IdInvoice > 0)
            {
                System.IO.MemoryStream memoryStream = InvoiceBll.CreateMainX30(IdInvoice);
                string nameFile = ApplicationSettings.NameFileMainx30;
                if (memoryStream != null)
                {
                    Brimelor.Shared.Tools.FileTool.SendStream(Response, memoryStream.ToArray(), "text/plain", nameFile);
                    if (bSendToCustomBroker)
                    {
                        // ConfirmedSendMainx30ToCustomBroker builds the structure again from the
                        // invoice id rather than reusing the stream downloaded above.
                        ConfirmedSendMainx30ToCustomBroker(IdInvoice);
                    }
                }
                else
                {
                    string strMessage = "Not found MAINX30 structure";
                    throw new SupplyTrackValidationException(strMessage);
                }
            }
        }

        /// <summary>
        /// Sends the MAINX30 structure of the invoice to the customs broker
        /// </summary>
        /// <param name="IdFactura">Id of the invoice being used</param>
        public void ConfirmedSendMainx30ToCustomBroker(int IdFactura)
        {
            FacturaBLL InvoiceBll = new FacturaBLL(getLoginInfo());
            Factura InvoiceObj = InvoiceBll.Select(IdFactura);
            string nameFile = ApplicationSettings.NameFileMainx30;
            bool isImport = false;
            if (InvoiceObj != null)
            {
                // The invoice's Compra flag sets isImport, which SendToCustomBrokerFTP receives
                // with the stream; when the invoice is not found, nothing is sent.
                if (InvoiceObj.Compra)
                    isImport = true;

                System.IO.MemoryStream memoryStream = InvoiceBll.CreateMainX30(IdFactura);
                //Envia a la direccion la estructura del Mainx30
                InvoiceBll.SendToCustomBrokerFTP(memoryStream, nameFile, isImport);
            }
        }

        #endregion

        /// <summary>
        /// Hides the order selector and its label while the miscellaneous radio is checked, and
        /// shows them when it is not.
        /// </summary>
        public void rdbMiscelaneous_CheckedChanged(object sender, EventArgs e)
        {
            tblOrderSelector.Visible = !rdbMiscelaneous.Checked;
            lblOrder.Visible = !rdbMiscelaneous.Checked;
        }

        #region Reopen Invoice
        /// <summary>
        /// Reopens the invoice. If it is related to another document, the field rules are applied
        /// to the main content controls and a client message is shown. Buttons and status are then
        /// reset, the invoice's "PIN" attachments are deleted and the page is reloaded.
        /// </summary>
        public void btnOpenInvoice_Click(object sender, EventArgs e)
        {
            FacturaBLL bllInvoice = new FacturaBLL(getLoginInfo());
            FieldEnableRouleBLL bllFieldEnableRoule = new FieldEnableRouleBLL(Brimelor.Shared.Enums.DocumentGeneralType.SupplyTrackPurchase);
            // An empty hidden field gives -1. ReOpen uses the IdInvoice property, while the
            // related-document check, the rules and the redirect use this hidden value.
            int pIdInvoice = string.IsNullOrEmpty(this.hdnInvoiceId.Value) == false ? int.Parse(this.hdnInvoiceId.Value) : -1;
            bllInvoice.ReOpen(this.IdInvoice);
            
            if (bllInvoice.IsRelatedToDocument(pIdInvoice))
            {
                ContentPlaceHolder ContentPlaceHolder1 = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder1");
                if (ContentPlaceHolder1 != null)
                {
                    
                    // ShowMessage is false here, so each single-match web control is simply
                    // enabled or disabled by its rule's RelatedDocument flag.
                    EnableFieldControlsReOpenInvoice(bllFieldEnableRoule.lstEnableFieldRoules, ContentPlaceHolder1.Controls, false);
                }
                this.Page.ClientScript.RegisterStartupScript(GetType(), "ShowBlockFieldsMessage", "ShowBlockFieldsMessage();", true);
            }
            btnOpenInvoice.Visible = false;
            btnSendNotification.Visible = true;
            btnSendNotification.Enabled = true;
            btnSendNotification.Text = Resources.SupplyTrack.CloseSendNotification;
            StatusIndicator = InvoiceStatusIndicator.Open;

            AttachedFileBLL objAchFilBll = new AttachedFileBLL(getLoginInfo());
            objAchFilBll.DeleteAttachedFileFromIdFactura(this.IdInvoice, "PIN");
            // Redirect with true ends this request, so the browser then loads the page again with
            // IdInvoice in the query string.
            Response.Redirect("Pag_AddPurchaseInvoice.aspx?IdInvoice=" + pIdInvoice, true);
        }

        /// <summary>
        /// Applies each field rule to the one control whose ID matches the rule's Name; rules that
        /// match no controls, or more than one, are skipped. Web controls are checked first, then
        /// HTML controls, then user controls. An exception in any rule is swallowed, so the
        /// remaining rules still run.
        /// </summary>
        public void EnableFieldControlsReOpenInvoice(IList<SupplyTrack.Objects.FieldEnableRoule> p_lstFieldEnableRoule, ControlCollection p_Controls, bool ShowMessage = false)
        {
            WebControl WControl = null;
            HtmlControl HControl = null;
            UserControl uCtl = null;
            IList<Control> lstControls;
            foreach (FieldEnableRoule FER in p_lstFieldEnableRoule)
            {
                try
                {
                    lstControls = new List<Control>();
                    FindControlByID(p_Controls, lstControls, FER.Name);
                    if (lstControls.Count == 1)
                    {
                        WControl = lstControls[0] as WebControl;
                        if (WControl != null)
                        {
                            // When ShowMessage is set and the rule is false, a control whose type
                            // name contains "Button" gets a client script that shows the
                            // blocked-field message, and its Enabled state is left alone. In every
                            // other case Enabled follows RelatedDocument.
                            if (FER.RelatedDocument == false && ShowMessage)
                            {
                                if (WControl.GetType().ToString().Contains("Button") && ShowMessage)
                                {
                                    Button btn = (Button)WControl;
                                    if (btn != null)
                                    {
                                        btn.OnClientClick = "ShowBlockFieldsMessageDisabled(this);";
                                    }
                                }
                            }
                            else
                            {
                                WControl.Enabled = FER.RelatedDocument;
                            }
                            continue;
                        }
                        HControl = lstControls[0] as HtmlControl;
                        if (HControl != null)
                        {
                            if (FER.RelatedDocument == false && ShowMessage)
                            {
                                if (HControl.GetType().ToString().Contains("Button") && ShowMessage)
                                {
                                    HtmlButton btn = (HtmlButton)HControl;
                                    if (btn != null)
                                    {
                                        btn.Attributes.Add("onclick", "ShowBlockFieldsMessageDisabled(this);");
                                    }
                                }
                            }
                            else
                            {
                                HControl.Disabled = !FER.RelatedDocument;
                            }
                            // After the branch above, Disabled is always set from the rule, so
                            // HTML controls end up disabled for false rules even when they
                            // received the message script.
                            HControl.Disabled = !FER.RelatedDocument;
                            continue;
                        }
                        // For a user control, only its inner control with ID "txtAutoCompleteAdd"
                        // is toggled, and only when exactly one such control is found.
                        uCtl = lstControls[0] as UserControl;
                        if (uCtl != null)
                        {
                            IList<Control> lstUCControls = new List<Control>();
                            FindControlByID(uCtl.Controls, lstUCControls, "txtAutoCompleteAdd");
                            if (lstUCControls.Count == 1)
                            {
                                WControl = lstUCControls[0] as WebControl;
                                if (WControl != null)
                                {
                                    WControl.Enabled = FER.RelatedDocument;
                                }
                            }
                            continue;
                        }
                    }
                }
                catch
                {

                }
            }
        }
        #endregion
    }
}
