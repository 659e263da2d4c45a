/*
 * Uploads a CFDI invoice in two steps and lists stored CFDI records. btnLoadFile_Click has getRows
 * parse the chosen XML and keep its bytes in streamXML, then shows a one-row grid with seal,
 * invoice number and a PDF picker. btnPdf_Click zips both files only to check their sizes, calls
 * TransferFile to send the XML to the purchase-invoice service (which fills the hidden fields
 * through readXMLInformation), then attaches both files to the matching invoice. streamXML must be
 * filled before the PDF step; Page_Load, clearing and the final reset dispose it. The lower grid
 * supports filtering, paging, deletion and opening a record for completion.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Shared.Exceptions;
using SupplyTrack.Servicios;
using System.IO;
using Brimelor.Shared.Enums;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using Ionic.Zip;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_LoadCfdi : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Holds the uploaded XML bytes from the XML step until the PDF step; being static, one
        /// instance is shared by every request to this page, and each writer disposes the previous
        /// stream before replacing or clearing it.
        /// </summary>
        protected static MemoryStream streamXML = null;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                lblAttachmentType.Text = Resources.SupplyTrack.AttachmentType;
                // A fresh visit drops any XML left from an earlier upload so the PDF step cannot
                // reuse it.
                if (streamXML != null)
                {
                    streamXML.Dispose();
                    streamXML = null;
                }
                LoadDocType();
                // The first listing uses SelectNull with only the login; searches afterwards go
                // through LoadFilteredGrid.
                LoadGrid();

            }
        }

        protected void LoadDocType()
        {

            ddlAttachmentType.Items.Clear();            
            AttachmentTypeBLL bllAttaches = new AttachmentTypeBLL(getLoginInfo());

            IList<AttachmentType> attaches = bllAttaches.SelectCFDIAttachments();
            ddlAttachmentType.DataSource = attaches;
            ddlAttachmentType.DataTextField = "DisplayName";
            ddlAttachmentType.DataValueField = "IdAttachmentType";
            ddlAttachmentType.DataBind();
            // Inserted after DataBind so the bind does not wipe it; its value -1 marks no
            // selection.
            ddlAttachmentType.Items.Insert(0, new ListItem("(----)", "-1"));
        }
        /// <summary>
        /// Returns 0 when no XML is stored, the response text is XML NOT VALID, or anything throws
        /// (including readXMLInformation on an empty document); 1 when the response node has any
        /// inner text; 2 otherwise. The inner-text check runs second, so a response reading XML NOT
        /// VALID with nonempty inner text ends as 1.
        /// </summary>
        protected int TransferFile()
        {
            try
            {
                int validate = 2;

                LoginInfo loginInfo = getLoginInfo();
                SupplyTrack.Servicios.PurchaseInvoice invoiceService = new SupplyTrack.Servicios.PurchaseInvoice();

                XmlDocument documento = new XmlDocument();
                if (streamXML != null)
                {
                    // getRows left the position at the end after loading, so without the rewind
                    // the reader would find no content.
                    streamXML.Seek(0, SeekOrigin.Begin);
                    XmlNode resultado;
                   
                    XmlTextReader lector = new XmlTextReader(streamXML);
                    // Without a resolver, DTDs and external entities named in the upload are not
                    // fetched.
                    lector.XmlResolver = null;
                    documento.Load(lector);

                    // Convert.ToString turns a missing NumeroEntidad session value into an empty
                    // string rather than throwing.
                    resultado = invoiceService.TransferPurchaseInvoices(documento, loginInfo.Login, "TRANSFER_SERVICE_KEY_PLACEHOLDER", ConfigurationSettings.AppSettings.Get("SupportEMail"), Convert.ToString( Session["NumeroEntidad"]));
                    xmlLiteral.Text = resultado.OuterXml;
                    if (xmlLiteral.Text == "XML NOT VALID") validate = 0;
                    if (resultado.InnerText != string.Empty) validate = 1;
                }
                else validate = 0;

                readXMLInformation(documento);

                return validate;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Copies issuer and receiver RFCs, series and folio from the root into the hidden fields
        /// that btnPdf_Click uses as the lookup key. Elements are looked up in the fixed namespace
        /// below, so a document in another namespace yields null elements and the attribute access
        /// throws, which TransferFile catches and turns into 0.
        /// </summary>
        protected void readXMLInformation(XmlDocument param)
        {
            // Concatenated with a local name, this braces form is parsed by XName as an expanded
            // name.
            string xmlns = "{http://www.sat.gob.mx/cfd/2}";


            var doc = XDocument.Load(new XmlNodeReader(param));
            InvoiceCFDBLL bllInvoiceCFD = new InvoiceCFDBLL(getLoginInfo());

            var root = doc.Root;

            var xIssuer = root.Element(xmlns + "Emisor");
            var xReceiver = root.Element(xmlns + "Receptor");
            var nameSuplier = xIssuer.Attribute("nombre").Value;
            int entity = (int)Session["IdEntidad"];

            var filter = new EntidadFinder();
            filter.IdEntidad = entity; 
            EntidadDAL eDAL = new EntidadDAL();

           
            IList<Entidad> idSuplier = new List<Entidad>();
            idSuplier = eDAL.SelectentityById(filter);
            

            hdnSupplier.Value = xIssuer.Attribute("rfc").Value;
            hdnCompany.Value = xReceiver.Attribute("rfc").Value;
            // A missing serie becomes an empty string, but a missing folio throws; an empty serie
            // later stops btnPdf_Click from looking the invoice up, since it requires all four
            // fields.
            hdnSerie.Value = root.Attribute("serie") == null ? "" : root.Attribute("serie").Value;
            hdnInvoiceNumber.Value = root.Attribute("folio").Value;
        }
        protected void btnSearchCFDI_Click(object sender, EventArgs e)
        {
            // Rebinds from the search controls, then clears the previous service response and
            // error text.
            LoadFilteredGrid();
            xmlLiteral.Text = string.Empty;
            xmlLiteral.Visible = true;
            lbMessageError.Text = string.Empty;
            lbMessageError.Visible = false;
        }      
        /// <summary>
        /// Deletes each checked row by the id in its lblIdInvoiceCFD label, one call per row, then
        /// rebinds with the current filters. GridView.Rows holds only the displayed page, so checks
        /// on other pages are not seen.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {

            CheckBox check = null;
            Label lblId = null;
            InvoiceCFDBLL bllCFD = new InvoiceCFDBLL(getLoginInfo());

            foreach (GridViewRow row in grdInvoice.Rows)
            {
                check = (CheckBox)row.FindControl("cbSelect");
                if (check.Checked)
                {
                    lblId = (Label)row.FindControl("lblIdInvoiceCFD");
                    bllCFD.DeleteCFDI(int.Parse(lblId.Text));
                }
            }


            LoadFilteredGrid();
        }

        protected void deleteCFDI()
        {
        }
        /// <summary>
        /// Builds the filter from the three search controls and the optional date; an empty date
        /// box leaves Date unset, while unparsable text makes DateTime.Parse throw. The delete
        /// button is shown only when at least one record comes back.
        /// </summary>
        protected void LoadFilteredGrid()
        {
            LoginInfo loginInfo = getLoginInfo();
            InvoiceCFD filter = new InvoiceCFD();
            InvoiceCFDBLL invoiceCFDBLL = new InvoiceCFDBLL(loginInfo);

            filter.InvoiceNumber = ctrlSearchInvoice.ReferenceNumber;
            filter.Supplier = ctrlSearchSupplier.ReferenceNumber;
            filter.Company = ctrlSearchCustomer.ReferenceNumber;
            if (txtDate1.Text != string.Empty)
                filter.Date = DateTime.Parse(txtDate1.Text);
            filter.Login = loginInfo.Login;
            IList<InvoiceCFD> invoicesCFDs = invoiceCFDBLL.SelectCustomNull(filter);
            this.grdInvoice.DataSource = invoicesCFDs;
            this.grdInvoice.DataBind();
            this.grdInvoice.Visible = true;
            if (invoicesCFDs.Count == 0)
                btnDelete.Visible = false;
            else btnDelete.Visible = true; 
        }
        private void LoadGrid()
        {
            // Reads login info straight from session here, where LoadFilteredGrid uses
            // getLoginInfo.
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            InvoiceCFD filter = new InvoiceCFD();
            InvoiceCFDBLL invoiceCFDBLL = new InvoiceCFDBLL(loginInfo);

            filter.Login = loginInfo.Login;
            IList<InvoiceCFD> invoicesCFDs = invoiceCFDBLL.SelectNull(filter);
            this.grdInvoice.DataSource = invoicesCFDs;
            this.grdInvoice.DataBind();
            if (invoicesCFDs.Count == 0)
                btnDelete.Visible = false;
            else btnDelete.Visible = true; 
        }
        /// <summary>
        /// Binds a one-item list holding the record with this id.
        /// </summary>
        private void LoadGrid(int idInvoice)
        {
            LoginInfo loginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            InvoiceCFD filter = new InvoiceCFD();
            InvoiceCFDBLL invoiceCFDBLL = new InvoiceCFDBLL(loginInfo);

            filter.Login = loginInfo.Login;
            InvoiceCFD invoiceCFD = invoiceCFDBLL.Select(idInvoice);
            IList<InvoiceCFD> invoicesCFDs = new List<InvoiceCFD>();
            invoicesCFDs.Add(invoiceCFD);
            this.grdInvoice.DataSource = invoicesCFDs;
            this.grdInvoice.DataBind();
        }
        protected void grdInvoice_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e) 
        { 
            // The page index is set before rebinding so the bound data is shown at the new page.
            grdInvoice.PageIndex = e.NewPageIndex; 
            this.LoadFilteredGrid(); 
        }        
        /// <summary>
        /// Instead of inline editing, redirects to the completion page with the row's data key; a
        /// row whose lblService label reads true also gets SCM=1, e.g. key 57 with service true
        /// gives ?IdInvoiceCFD=57&amp;SCM=1.
        /// </summary>
        protected void grdInvoice_RowEditing(object sender, GridViewEditEventArgs e)
        {
            int index = e.NewEditIndex;
            int row = Convert.ToInt32(grdInvoice.DataKeys[index].Value);

            // Taken before DataBind rebuilds the rows, so lblService is read from this saved row
            // object.
            GridViewRow gvRow = grdInvoice.Rows[index];

            grdInvoice.EditIndex = e.NewEditIndex;
            grdInvoice.DataBind();            
            // bool.Parse throws on label text other than true or false, ignoring case.
            bool service = bool.Parse((gvRow.FindControl("lblService") as Label).Text);
            string url = "?IdInvoiceCFD=" + row.ToString();
            if (service)
                url += "&SCM=1";
            // Passing true ends the response, so nothing after this call runs.
            Response.Redirect("Pag_CompleteInvoiceCFDI.aspx" + url, true);            
        }
        /// <summary>
        /// First step of the upload: only a .xml extension passes. On a row with a seal it switches
        /// to the PDF stage by showing grdPdf and btnPdf and hiding btnLoadFile. Exceptions are
        /// rethrown wrapped with the caught message and its inner exception.
        /// </summary>
        protected void btnLoadFile_Click(object sender, EventArgs e)
        {          
            try 
            {
                if (!this.Page.IsValid)
                    return;  
             
                string fileName = Path.GetFileName(txtUploadFile.FileName);
                string extension = Path.GetExtension(txtUploadFile.FileName);
                
                // ToUpper lets .xml, .XML and .Xml all pass; with no file the extension is empty
                // and the error branch runs.
                if (extension.ToUpper() == ".XML")
                {
                    DataTable dt = new DataTable();
                    DataRow row = dt.NewRow();
                    dt.Columns.Add("sello");
                    dt.Columns.Add("invoice");
                    dt.Columns.Add("archivo");
                    row = getRows(dt);
                    // getRows leaves the seal empty when the file is not a readable CFDI, so only
                    // a seal-bearing row is shown and nothing else changes otherwise.
                    if (row[0].ToString() != "")
                    {
                        dt.Rows.Add(row);
                        this.grdPdf.DataSource = dt;
                        this.grdPdf.DataBind();
                        this.grdPdf.Visible = true;
                        this.btnPdf.Visible = true;
                        this.btnLoadFile.Visible = false;
                        // Column 2 holds the PDF picker; column 3 stays hidden until btnPdf_Click
                        // reports a non-PDF file there.
                        grdPdf.Columns[2].Visible = true;
                        grdPdf.Columns[3].Visible = false;
                        lbMessageError.Visible = false;
                        AttachmentTypeBLL bllAttaches = new AttachmentTypeBLL(getLoginInfo());
                        IList<AttachmentType> attachesPDF = bllAttaches.SelectCFDIPDFAttachments();

                        // This local hides the page-level ddlAttachmentType; the PDF type list
                        // lives in the grid's first row, so it can only be bound after
                        // grdPdf.DataBind.
                        DropDownList ddlAttachmentType = new DropDownList();
                        ddlAttachmentType = (DropDownList)grdPdf.Rows[0].FindControl("ddlAttachmentTypePDF");
                        ddlAttachmentType.Items.Clear();
                        ddlAttachmentType.DataSource = attachesPDF;
                        ddlAttachmentType.DataTextField = "DisplayName";
                        ddlAttachmentType.DataValueField = "IdAttachmentType";
                        ddlAttachmentType.DataBind();
                        ddlAttachmentType.Items.Insert(0, new ListItem("(----)", "-1"));
                    }
                }
                else
                {
                    lbMessageError.Text = "Extension not valid.";
                    lbMessageError.Visible = true;
                }            
            }
            catch (System.Exception ex)
            {
                throw new SupplyTrackUnhandledException("Message: " + ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Parses the upload into a new row of seal, invoice and file name, and replaces streamXML
        /// with a stream over the uploaded bytes. The invoice text is serie then folio with no
        /// separator, e.g. serie A and folio 123 give A123, or 123 alone without serie. Without a
        /// Comprobante element the seal stays empty and checkCFDI is shown; any exception, such as
        /// unreadable XML, a missing Emisor or a missing sello attribute, is reported as invalid
        /// XML and the row is returned as filled so far.
        /// </summary>
        protected DataRow getRows(DataTable dt)
        {
            DataRow row = dt.NewRow();
            row[0] = null;
            try
            {
                string factura;
                XmlDataDocument xmldoc = new XmlDataDocument();
                xmldoc.XmlResolver = null;

                if (streamXML != null)
                {
                    streamXML.Dispose();
                    streamXML = null;
                }

                // Stored before any check, so the bytes are kept even when the checks below fail;
                // TransferFile later rewinds and rereads this stream.
                streamXML = new MemoryStream(txtUploadFile.FileBytes);

                xmldoc.Load(streamXML);

                // GetElementsByTagName matches the qualified name, so a prefixed element such as
                // cfdi:Comprobante is not found by this plain name.
                XmlNodeList xmlCFD = xmldoc.GetElementsByTagName("Comprobante");
                XmlNodeList xmlnodeIssuer = xmldoc.GetElementsByTagName("Emisor");

                // With no Emisor element the index gives null and the clone throws, which the
                // catch reports as invalid XML.
                var xIssuer = xmlnodeIssuer[0].CloneNode(true);
                
                var nameSuplier = xIssuer.Attributes["nombre"].Value;
                // Session IdEntidad must hold a boxed int; a missing value makes the unboxing
                // throw and the upload is reported as invalid XML.
                int entity = (int)Session["IdEntidad"];

                var filter = new EntidadFinder();
                filter.IdEntidad = entity;
                EntidadDAL eDAL = new EntidadDAL();


                IList<Entidad> idSuplier = new List<Entidad>();
                idSuplier = eDAL.SelectentityById(filter);

                

                if (xmlCFD[0] != null)
                {
                    XmlNode nodeCFD = xmlCFD[0].CloneNode(true);                    
                    if (nodeCFD.Attributes["sello"].Value != null)
                    {
                        var sello = nodeCFD.Attributes["sello"].Value;
                        if (nodeCFD.Attributes["serie"] != null)
                        {
                            factura = nodeCFD.Attributes["serie"].Value + nodeCFD.Attributes["folio"].Value;
                        }
                        else
                        {
                            factura = nodeCFD.Attributes["folio"].Value;
                        }
                        row["sello"] = sello;
                        row["invoice"] = factura;
                        row["archivo"] = Path.GetFileName(txtUploadFile.FileName);
                    }
                    else
                    {
                        return row;
                    }
                }
                else
                {
                    lbMessageError.Text = Resources.SupplyTrack.checkCFDI;
                    lbMessageError.Visible = true;
                }
            }
            catch 
            {
                lbMessageError.Text = Path.GetFileName(txtUploadFile.FileName) + " is a XML Invalid";
                lbMessageError.Visible = true;
            }
            return row;
        }
        /// <summary>
        /// Second step, working on the single row built by btnLoadFile_Click and the stored XML.
        /// Within the size limit it runs TransferFile, looks the invoice up by the four hidden
        /// fields and, when one with a usable id is found, attaches the XML with the main list's
        /// type and the PDF with the row's type. validate becomes true in every branch once the PDF
        /// control is found, so the reset at the end runs only when grdPdf has no rows or the
        /// control is missing.
        /// </summary>
        protected void btnPdf_Click(object sender, EventArgs e)
        {                    
            try
            {    
                FileUpload pdf = new FileUpload();
                Label lblInvoice = new Label();
                TextBox lblSello = new TextBox();
                Label lblArchivoPDF = new Label();
                Label lblArchivoXml = new Label();

                bool validate = false;
                if (grdPdf.Rows.Count > 0)
                {
                    GridViewRow row  = grdPdf.Rows[0];
                    lblInvoice = (Label)row.Cells[0].FindControl("lblInvoice");
                    lblSello = (TextBox)row.Cells[1].FindControl("lblSello");
                    pdf = (FileUpload)row.Cells[2].FindControl("btnSearch");
                    lblArchivoXml = (Label)row.Cells[3].FindControl("lblArchivo");

                    if (pdf != null)
                    {
                        string fileName = Path.GetFileName(pdf.FileName);
                        string extension = Path.GetExtension(pdf.FileName);

                        // Case-insensitive check; any other extension shows InvalidFile in the
                        // row's column 3.
                        if (extension.ToUpper() == ".PDF")
                        {
                            MemoryStream s = new MemoryStream();
                            ZipFile z = new ZipFile();


                            z.AddEntry(fileName, pdf.FileBytes);
                            z.Save(s);


                            MemoryStream s1 = new MemoryStream();
                            ZipFile z1 = new ZipFile();

                            // streamXML must still be set from the XML step; ToArray copies the
                            // whole buffer whatever the position.
                            streamXML.Seek(0, SeekOrigin.Begin);

                            z1.AddEntry(lblArchivoXml.Text.Trim(), streamXML.ToArray());
                            z1.Save(s1);

                            long fileSizeXml = s1.Length;
                            long fileSizePdf = s.Length;

                            // The setting is in megabytes, e.g. 2 allows 2 × 1024 × 1024 = 2097152
                            // bytes per zip; a missing setting converts to 0, so every file then
                            // counts as too large.
                            long maxSize = Convert.ToInt64(System.Configuration.ConfigurationSettings.AppSettings["FileSize"]) * 1024 * 1024;


                            if (fileSizeXml <= maxSize && fileSizePdf <= maxSize)
                            {
                                TransferFile();
                                // All four keys must be nonempty, so an invoice without serie is
                                // never looked up or attached, and in that case the hidden fields
                                // keep their values.
                                if ((hdnSupplier.Value != string.Empty) && (hdnCompany.Value != string.Empty) && (hdnSerie.Value != string.Empty) && (hdnInvoiceNumber.Value != string.Empty))
                                {
                                    InvoiceCFDBLL attachesBLL = new InvoiceCFDBLL(getLoginInfo());
                                    InvoiceCFDFinder filter = new InvoiceCFDFinder();
                                    filter.Company = hdnCompany.Value;
                                    filter.Supplier = hdnSupplier.Value;
                                    filter.Serie = hdnSerie.Value;
                                    filter.InvoiceNumber = hdnInvoiceNumber.Value;
                                    IList<InvoiceCFD> invoiceCFDs;
                                    invoiceCFDs = attachesBLL.SelectCFD(filter);
                                    if (invoiceCFDs.Count > 0)
                                    {
                                        // Ids 0 and -1 are both treated as no invoice and reported
                                        // as InvoiceNotFound.
                                        if (invoiceCFDs[0].IdInvoice != 0 && invoiceCFDs[0].IdInvoice != -1)
                                        {
                                            xmlLiteral.Text = Resources.SupplyTrack.Invoice + " " + lblInvoice.Text + " " + Resources.SupplyTrack.LoadedC;
                                            InvoiceCFDDAL invoiceDAL = new InvoiceCFDDAL();

                                            AttachedFileBLL AttachedBLL = new AttachedFileBLL(getLoginInfo());
                                            AttachmentTypeBLL attachesTypeBLL = new AttachmentTypeBLL(getLoginInfo());

                                            AttachmentType at = null;
                                            at = attachesTypeBLL.SelectAttachmentTypeById(int.Parse(ddlAttachmentType.SelectedValue.ToString()));
                                            // Service invoices attach under the SCM document type,
                                            // others under plain invoicing.
                                            Brimelor.Shared.Enums.DocumentGeneralType type = invoiceCFDs[0].Service ? DocumentGeneralType.InvoicingScm : DocumentGeneralType.Invoicing;
                                            // The XML attachment comes from the main upload
                                            // control with the type chosen in the page-level list;
                                            // the PDF below uses the row's control and list.
                                            AttachedBLL.AttachFile(type, invoiceCFDs[0].IdInvoice, at, txtUploadFile.PostedFile, "");
                                            DropDownList ddlAttachmentTypePDF;

                                            ddlAttachmentTypePDF = (DropDownList)grdPdf.Rows[0].FindControl("ddlAttachmentTypePDF");
                                            at = attachesTypeBLL.SelectAttachmentTypeById(int.Parse(ddlAttachmentTypePDF.SelectedValue.ToString()));
                                            AttachedBLL.AttachFile(type, invoiceCFDs[0].IdInvoice, at, pdf.PostedFile, "");
                                        }
                                        else xmlLiteral.Text = Resources.SupplyTrack.InvoiceNotFound;

                                        lbMessageError.Text = string.Empty;
                                        lbMessageError.Visible = false;
                                    }

                                    xmlLiteral.Visible = true;

                                    // Cleared after a lookup so the next upload starts from fresh
                                    // keys.
                                    hdnSupplier.Value = string.Empty;
                                    hdnCompany.Value = string.Empty;
                                    hdnSerie.Value = string.Empty;
                                    hdnInvoiceNumber.Value = string.Empty;
                                }
                                validate = true;
                            }
                            else
                            {
                                validate = true;
                                // The message names both files, only the PDF, or else the XML,
                                // depending on which zip is over the limit.
                                if (fileSizePdf > maxSize && fileSizeXml > maxSize)
                                {
                                    lbMessageError.Text = "The PDF and XML files size exceeds. Size Limit " + System.Configuration.ConfigurationSettings.AppSettings["FileSize"] + "MB for file.";
                                    lbMessageError.Visible = true;
                                }
                                else 
                                {
                                    if (fileSizePdf > maxSize)
                                        lbMessageError.Text = "The PDF file size exceeds. Size Limit " + System.Configuration.ConfigurationSettings.AppSettings["FileSize"] + "MB for file.";
                                    else
                                        lbMessageError.Text = "The XML file size exceeds. Size Limit " + System.Configuration.ConfigurationSettings.AppSettings["FileSize"] + "MB for file.";
                                    lbMessageError.Visible = true;
                                }                                
                            }

                        }
                        else
                        {
                            grdPdf.Columns[3].Visible = true;
                            lblArchivoPDF = (Label)row.Cells[3].FindControl("lbl1");
                            lblArchivoPDF.Text = Resources.SupplyTrack.InvalidFile;
                            lblArchivoPDF.Visible = true;
                            validate = true;
                        }
                    }
                }               
                // Returns the page to the first step: drops the stored XML, hides the PDF stage,
                // clears the search controls and date, and rebinds the grid.
                if (!validate)
                {
                    if (streamXML != null)
                    {
                        streamXML.Dispose();
                        streamXML = null;
                    }
                    grdPdf.Columns[3].Visible = false;
                    this.btnPdf.Visible = false;
                    this.grdPdf.Visible = false;
                    this.btnLoadFile.Visible = true;
                    this.dteDate.SelectedDate = DateTime.MinValue;
                    this.ctrlSearchInvoice.Clear();
                    this.ctrlSearchSupplier.Clear();
                    this.ctrlSearchCustomer.Clear();
                    this.txtDate1.Text = string.Empty;
                    LoadFilteredGrid();
                }
            } 
            catch (SupplyTrackValidationException ex) 
            {
                // Only validation exceptions are caught and shown in the literal; others
                // propagate.
                xmlLiteral.Text = ex.ToString();
            }  
        }
        /// <summary>
        /// Returns to the first step and rebinds with the now empty filters; LoadFilteredGrid makes
        /// grdInvoice visible again even though it is hidden just above.
        /// </summary>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            this.btnLoadFile.Visible = true;
            this.btnPdf.Visible = false;
            this.grdInvoice.Visible = false;
            this.grdPdf.Visible = false;
            this.xmlLiteral.Visible = false;
            this.lbMessageError.Visible = true;
            this.dteDate.SelectedDate = DateTime.MinValue;
            this.ctrlSearchInvoice.Clear();
            this.ctrlSearchSupplier.Clear();
            this.ctrlSearchCustomer.Clear();
            this.txtDate1.Text = string.Empty;
            if (streamXML != null)
            {
                streamXML.Dispose();
                streamXML = null;
            }
            LoadFilteredGrid();
        }

       
    }
}
