/*
 * Produces the COVE detail report for an invoice as a PDF and, when company settings allow,
 * attaches it to that invoice. AttachCOVEInfo drives the flow. It reads the company's COVE
 * settings and loads the COVE record. It then renders the PDF through GenerarCOVEInfo, optionally
 * removes earlier COVE attachments via DeleteCOVEAttached, and stores the new file under a name
 * from GenerateCOVEInfoName. Whether the invoice is a purchase decides which document type the
 * attachment is filed under. The remaining methods hand invoice-id strings straight to a new
 * COVEInfoDAL.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;
using Brimelor.Shared.Enums;
using Microsoft.Reporting.WebForms;
using System.Data;
using System.Web;
using System.Web.UI;


namespace SupplyTrack.BLL
{
    public class COVEInfoBLL : GenericBLL<COVEInfo, COVEInfoDAL, int, COVEInfo>
    {

        public COVEInfoBLL(LoginInfo li) : base(li)
        {
        }

        /// <summary>
        /// Returns null for ids of zero or below. For a positive id it renders the report as PDF
        /// bytes.
        /// </summary>
        public byte[] GenerarCOVEInfo(int IdFactura)
        {

            if (IdFactura > 0)
            {

                // The query must return at least three tables. Tables 0, 1 and 2 feed DataSet1,
                // DataSet2 and DataSet3, and those names must match the data sets defined in the
                // .rdlc file.
                DataSet ds = MELTEMEX.SupplyTrack.Classes.clsCOVE.ConsultarCOVEInfo(ApplicationSettings.ConnectionString, IdFactura);

                //Loading Report -----------------------------------------------------
                LocalReport rep = new LocalReport();


                // MapPath needs a current HTTP request to resolve the application-relative report
                // path.
                string strReport = HttpContext.Current.Server.MapPath("~/WEB/Reports/DetalleCOVE.rdlc"); //To use the .rdlc file using params
                rep.ReportPath = strReport;

                rep.DataSources.Add(new ReportDataSource("DataSet1", ds.Tables[0]));
                rep.DataSources.Add(new ReportDataSource("DataSet2", ds.Tables[1]));

                rep.DataSources.Add(new ReportDataSource("DataSet3", ds.Tables[2]));
                StringBuilder logText = new StringBuilder();
                string reportType = "PDF";
                string mimeType;
                string encoding;
                string fileNameExtension;
                string[] streams;
                Warning[] warnings;

                // Null device info renders with default PDF settings. Of the outputs, only the
                // bytes are used; mime type, encoding, extension, streams and warnings are not.
                Byte[] mybytes = rep.Render(reportType, null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
                return mybytes;
            }
            else {

                return null;

            }
        }

        public string GenerateCOVEInfoName(int IdFactura)
        {
            string fileName = string.Empty;
            FacturaBLL facturaBLL = new FacturaBLL(li);
            Factura objFactura = new Factura();
            objFactura = facturaBLL.Select(IdFactura);
            AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);
            string prefix = objAttachmentTypeBLL.GetPrefixByKey("COVEDetail");
            // The sortable "s" format yyyy-MM-ddTHH:mm:ss, with "-", ":" and "T" removed, gives
            // yyyyMMddHHmmss. So prefix P and invoice 123 become P_123_yyyyMMddHHmmss.pdf, using
            // the local time.
            fileName = prefix + "_" + objFactura.NumeroFactura + "_" + DateTime.Now.ToString("s").Replace(":", "").Replace("-", "").Replace("T", "") + ".pdf";
            return fileName;
        }

        public void DeleteCOVEAttached(int IdFactura)
        {
            AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
            SupplyTrack.BLL.FacturaBLL objFacturaBLL = new FacturaBLL(li);
            SupplyTrack.Objects.AttachedFile f = new AttachedFile();
            SupplyTrack.Objects.Factura factura = new Factura();
            factura = objFacturaBLL.Select(IdFactura);
            // Purchases map to PIN; sales and a missing invoice both map to SEI.
            string transaction = factura != null && factura.Compra ? "PIN" : "SEI";
            f.DocumentID = IdFactura;
            f.DocumentString = transaction;
            objAttachedFileBLL.DeleteCOVEInfoAttached(f);
        }
        public void AttachCOVEInfo(int IdCOVEInfo)
        {
            SupplyTrack.Objects.COVEInfo objCOVEInfo = new COVEInfo();
            SupplyTrack.BLL.SettingsBLL objSettingsBLL = new SettingsBLL(li);
            AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
            SupplyTrack.Objects.Settings generaConfigSettings = new Settings();
            bool AttachCOVEInfo = false;
            bool DeleteCOVEInfo = false;

            // Both flags come from the company's settings. Nothing happens at all unless
            // AttachCOVEInfo is true.
            generaConfigSettings = objSettingsBLL.SelectConfigCOVEInfo(li.IdCompany);
            AttachCOVEInfo = generaConfigSettings.AttachCOVEInfo;
            DeleteCOVEInfo = generaConfigSettings.DeleteCOVEInfo;

            if (AttachCOVEInfo) {

                objCOVEInfo = this.Select(IdCOVEInfo);
                if (objCOVEInfo != null)
                {
                    // Only COVE records that already carry a COVE value get a report.
                    if (!string.IsNullOrEmpty(objCOVEInfo.COVE))
                    {
                        // The PDF is rendered before any old attachments are deleted.
                        byte[] fileData = GenerarCOVEInfo(objCOVEInfo.IdFactura);

                        if (DeleteCOVEInfo) {
                            DeleteCOVEAttached(objCOVEInfo.IdFactura);
                        }

                        SupplyTrack.BLL.AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);
                        SupplyTrack.BLL.FacturaBLL objFacturaBLL = new FacturaBLL(li);

                        Brimelor.Shared.Enums.DocumentGeneralType documentAttached;
                        SupplyTrack.Objects.Factura factura = new Factura();
                        factura = objFacturaBLL.Select(objCOVEInfo.IdFactura);
                        // Unlike DeleteCOVEAttached, a missing invoice here is filed under
                        // Transaction rather than SEI.
                        documentAttached = factura != null ? (factura.Compra ? DocumentGeneralType.PIN : DocumentGeneralType.SEI) : DocumentGeneralType.Transaction;

                        byte[] file = fileData;
                        // The same COVEDetail key supplies both the attachment type and the
                        // file-name prefix.
                        SupplyTrack.Objects.AttachmentType attachmentType = objAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "COVEDetail" });
                        string contentText = Resources.SupplyTrack.COVEAcknowledgment;
                        string fileName = this.GenerateCOVEInfoName(objCOVEInfo.IdFactura);
                        string mimeType = "application/pdf";
                        objAttachedFileBLL.AttachFile(documentAttached, objCOVEInfo.IdFactura, attachmentType, file, contentText, fileName, mimeType);

                    }
                }
            }
        }

        public void UpdateCOVEbyIdFactura(COVEInfo param)
        {
            // Uses a new DAL without this BLL's mapper, as do the pass-through methods below.
            SupplyTrack.DAL.COVEInfoDAL COVEInfoDAL = new COVEInfoDAL();
            COVEInfoDAL.UpdateCOVEbyIdFactura(param);
        }
        
        public bool HasCOVEInfo(string idFacturas) {
            SupplyTrack.DAL.COVEInfoDAL COVEInfoDAL = new COVEInfoDAL();
            // idFacturas is sent to the DAL unchanged as a single string.
            return COVEInfoDAL.HasCOVEInfo(idFacturas);
        }
        
        public string GetObservacionesFromCoveInfo(string idFacturas) {
            SupplyTrack.DAL.COVEInfoDAL COVEInfoDAL = new COVEInfoDAL();
            return COVEInfoDAL.GetObservacionesFromCoveInfo(idFacturas);
        }

        public IList<COVEInfo> GetCoveInfoForLog(string idFacturas) {
            SupplyTrack.DAL.COVEInfoDAL COVEInfoDAL = new COVEInfoDAL();
            return COVEInfoDAL.GetCoveInfoForLog(idFacturas);
        }
        
        public bool IsRelacionFacturas(string idFacturas)
        {
            SupplyTrack.DAL.COVEInfoDAL COVEInfoDAL = new COVEInfoDAL();
            return COVEInfoDAL.IsRelacionFacturas(idFacturas);
        }
    }
}
