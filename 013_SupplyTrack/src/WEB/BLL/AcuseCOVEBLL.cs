/*
 * Stores COVE acknowledgment records per invoice, renders them as a PDF from an RDLC report and
 * attaches that PDF to the invoice. AdjuntarAcuseCOVE drives the attachment path. It reads the
 * company's settings, then gets the PDF bytes from GenerarAcuseCOVE and the file name from
 * GenerarNombreAcuseCOVE. When the settings ask for it, it calls DeleteAcuseCOVEAttached before
 * attaching. Every helper BLL is built with the login info li from the base class, which also
 * supplies the company id.
 */
using System;
using System.Data;
using System.Text;
using SupplyTrack.Objects;
using Brimelor.Shared;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class AcuseCOVEBLL : GenericBLL<AcuseCOVE, AcuseCOVEDAL, int, AcuseCOVE>
    {
        public AcuseCOVEBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Returns the acknowledgment stored for the invoice; callers treat a null result as no
        /// record.
        /// </summary>
        public AcuseCOVE SearchAcuseCOVEbyIdInvoice(int IdInvoice)
        {
            try
            {
                AcuseCOVEDAL dalAcuseCOVE = new AcuseCOVEDAL();
                return dalAcuseCOVE.SearchAcuseCOVEbyIdInvoice(IdInvoice);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Upsert keyed by invoice rather than by acknowledgment id: an existing record for
        /// param.IdFactura is updated, otherwise a new one is inserted; the returned value is the
        /// acknowledgment id in both cases.
        /// </summary>
        public int InsertUpdateAcuseCOVE(AcuseCOVE param, bool IsResponse)
        {
            try
            {
                AcuseCOVE objAcuseCOVE = new AcuseCOVE();
                objAcuseCOVE = this.SearchAcuseCOVEbyIdInvoice(param.IdFactura);
                int IdAcuseCOVE = -1;
                if (objAcuseCOVE != null)
                {
                    // A response save keeps the stored signature, original string and requester
                    // fields, so updating from a response does not replace them with param's own
                    // values.
                    if (IsResponse)
                    {
                        param.SelloDigital = objAcuseCOVE.SelloDigital;
                        param.CadenaOriginal = objAcuseCOVE.CadenaOriginal;
                        param.RFCsolicitante = objAcuseCOVE.RFCsolicitante;
                        param.Solicitante = objAcuseCOVE.Solicitante;
                    }
                    //Editar Acuse
                    IdAcuseCOVE = param.IdAcuseCOVE = objAcuseCOVE.IdAcuseCOVE;
                    // param now carries the stored id, so Update targets the existing row for this
                    // invoice.
                    this.Update(param);
                }
                else
                {
                    // No record yet for the invoice; the id comes from Insert.
                    IdAcuseCOVE = this.Insert(param);
                }
                return IdAcuseCOVE;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void AdjuntarAcuseCOVE(int IdAcuseCOVE)
        {
            AcuseCOVE objAcuseCOVE = new AcuseCOVE();
            SettingsBLL objSettingsBLL = new SettingsBLL(li);
            AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
            Settings objSettings = new Settings();

            bool attachCOVEAcknowledgment = false;
            bool deleteCOVEAcknowledgment = false;

            // Both switches come from the current company's settings: one turns attaching on, the
            // other makes earlier acknowledgment attachments get removed first.
            objSettings = objSettingsBLL.SelectConfigAcuseCOVE(li.IdCompany);
            attachCOVEAcknowledgment = objSettings.AttachCOVEAcknowledgment;
            deleteCOVEAcknowledgment = objSettings.DeleteCOVEAcknowledgment;

            if (attachCOVEAcknowledgment == true) //Se valida si el Attached esta habilitado
            {
                objAcuseCOVE = this.Select(IdAcuseCOVE);
                if (objAcuseCOVE != null)
                {
                    // Only an acknowledgment with a COVE number is turned into a PDF and attached;
                    // otherwise nothing happens.
                    if (!string.IsNullOrEmpty(objAcuseCOVE.NumeroCOVE))
                    {
                        //Generar PDF
                        byte[] bytesAcuseCOVE = this.GenerarAcuseCOVE(objAcuseCOVE.IdFactura);
                        // Removing earlier attachments before adding the new one leaves a single
                        // current acknowledgment on the invoice.
                        if (deleteCOVEAcknowledgment == true)
                        {
                            this.DeleteAcuseCOVEAttached(objAcuseCOVE.IdFactura);
                        }
                        AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);
                        FacturaBLL objFacturaBLL = new FacturaBLL(li);

                        Brimelor.Shared.Enums.DocumentGeneralType DocumnetType;

                        Factura objFactura = new Factura();
                        objFactura = objFacturaBLL.Select(objAcuseCOVE.IdFactura);

                        // A purchase invoice (Compra true) is attached as Invoice and any other
                        // invoice as InvoiceSales; if the invoice is not found the type is
                        // Undefined.
                        DocumnetType = objFactura != null ? (objFactura.Compra == true ? Brimelor.Shared.Enums.DocumentGeneralType.Invoice : Brimelor.Shared.Enums.DocumentGeneralType.InvoiceSales) : Brimelor.Shared.Enums.DocumentGeneralType.Undefined;

                        byte[] archivo = bytesAcuseCOVE;
                        // The attachment type is looked up by a fixed key, so a record with
                        // exactly that key must exist.
                        AttachmentType objAttachmentType = objAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "COVE Acknowledgment" });
                        string descripcion = Resources.SupplyTrack.COVEAcknowledgment;
                        string nombre = this.GenerarNombreAcuseCOVE(objAcuseCOVE.IdFactura);
                        string tipoMIME = "application/pdf";
                        objAttachedFileBLL.AttachFile(DocumnetType, objAcuseCOVE.IdFactura, objAttachmentType, archivo, descripcion, nombre, tipoMIME);

                    }
                }
            }
        }

        public byte[] GenerarAcuseCOVE(int IdFactura)
        {
            // An id of zero or below yields null instead of a PDF.
            if (IdFactura > 0)
            {
                DataSet ds = MELTEMEX.SupplyTrack.Classes.clsCOVE.ConsultarAcuseCOVE(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdFactura, li.IdCompany);

                Microsoft.Reporting.WebForms.LocalReport LR = new Microsoft.Reporting.WebForms.LocalReport();

                // The report path is resolved through the current HTTP context, so this only runs
                // during a web request.
                string RutaReporte = System.Web.HttpContext.Current.Server.MapPath("~/WEB/Reports/AcuseCOVE.rdlc");

                LR.ReportPath = RutaReporte;
                // The data source name must match the dataset name the RDLC file expects, and only
                // the first table of the query result is bound.
                LR.DataSources.Add(new Microsoft.Reporting.WebForms.ReportDataSource("DataSet1", ds.Tables[0]));

                System.Text.StringBuilder sb = new StringBuilder();
                string mimeType, encoding, extension;

                Microsoft.Reporting.WebForms.Warning[] warnings;
                string[] streamids;

                // Renders to PDF with default device settings; the mime type, encoding, extension,
                // streams and warnings are ignored.
                byte[] bytes = LR.Render("PDF", null, out mimeType, out encoding, out extension, out streamids, out warnings);

                return bytes;
            }
            else
            {
                return null;
            }
        }

        public string GenerarNombreAcuseCOVE(int IdFactura)
        {
            string nombre = string.Empty;

            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            Factura objFactura = new Factura();

            objFactura = objFacturaBLL.Select(IdFactura);

            // The "s" format gives yyyy-MM-ddTHH:mm:ss; stripping ':', '-' and 'T' leaves
            // yyyyMMddHHmmss, so the name reads AcuseCOVE_<invoice number>_<timestamp>.pdf.
            nombre = "AcuseCOVE_" + objFactura.NumeroFactura + "_" + System.DateTime.Now.ToString("s").Replace(":", "").Replace("-", "").Replace("T", "") + ".pdf";

            return nombre;
        }

        public void DeleteAcuseCOVEAttached(int IdFactura)
        {
            AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            AttachedFile objAttachedFile = new AttachedFile();
            Factura objFactura = new Factura();

            objAttachedFile.DocumentID = IdFactura;
            objFactura = objFacturaBLL.Select(IdFactura);
            // Purchase invoices are tagged "PIN"; any other invoice, or one that is not found,
            // gets "SEI".
            string docuemntString = (objFactura != null && objFactura.Compra == true ? "PIN" : "SEI");

            objAttachedFile.DocumentString = docuemntString;
            objAttachedFileBLL.DeleteAcuseCOVEAttached(objAttachedFile);
        }
    }
}
