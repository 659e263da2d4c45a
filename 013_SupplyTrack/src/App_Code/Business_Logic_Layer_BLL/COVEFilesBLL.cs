/*
 * Keeps one COVEFiles record per invoice (IdFactura) holding the XML request sent and the XML
 * response received, and can save each as an attachment of the invoice. GenerateXMLSent stores the
 * request and clears any earlier response. GenerateXMLResponse then writes the response onto the
 * stored records, so it has an effect only after a request exists. Both read the company's COVE
 * XML settings through li.IdCompany to decide whether to attach, and both derive the attachment's
 * document type and file name from the invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Xml;

namespace SupplyTrack.BLL
{
    public class COVEFilesBLL : GenericBLL<COVEFiles, COVEFilesDAL, int, COVEFiles>
    {
        #region Constructor
        public COVEFilesBLL(LoginInfo li)
            : base(li)
        {
        }
        #endregion
        /// <summary>
        /// Upserts the request: when records exist for the invoice, only the first returned row is
        /// updated; otherwise a new record is inserted.
        /// </summary>
        public void GenerateXMLSent(int IdFactura, XmlDocument docSent)
        {
            COVEFilesDAL dal = new COVEFilesDAL();
            IList<COVEFiles> list = new List<COVEFiles>();
            COVEFiles objFinder = new COVEFiles();
            objFinder.IdFactura = IdFactura;
            list = dal.Select(objFinder);

            if (list.Count > 0)
            {
                objFinder.IdCOVEFile = list[0].IdCOVEFile;
                // Replace is case-sensitive, so only the exact text encoding="utf-8" is removed;
                // for example, <?xml version="1.0" encoding="utf-8"?> becomes <?xml version="1.0"
                // ?>.
                objFinder.XMLSent = docSent.InnerXml.Replace("encoding=" + '"' + "utf-8" + '"', "");
                // Nulling XMLResponse drops the response stored for an earlier request.
                objFinder.XMLResponse = null;
                dal.Update(objFinder);
            }
            else
            {
                objFinder.XMLSent = docSent.InnerXml.Replace("encoding=" + '"' + "utf-8" + '"', "");
                dal.Insert(objFinder);
            }

            SettingsBLL sBLL = new SettingsBLL(li);
            AttachedFileBLL attFileBLL = new AttachedFileBLL(li);
            Settings setting = new Settings();
            Boolean Generate = false, Delete = false;

            setting = sBLL.SelectConfigCOVEXML(li.IdCompany);
            Generate = setting.GenerateCOVEXML;
            Delete = setting.DeleteCOVEXML;

            if (Generate)
            {
                // With DeleteCOVEXML on, earlier COVE XML attachments of the invoice are removed
                // before the new request is attached. With GenerateCOVEXML off, nothing is
                // attached or deleted.
                if (Delete)
                {
                    DeleteCOVEXMLFromInvoice(IdFactura);
                }
                AttachmentTypeBLL atBLL = new AttachmentTypeBLL(li); ;
                FacturaBLL fBLL = new FacturaBLL(li);
                Factura fac = new Factura();
                fac = fBLL.Select(IdFactura);
                // A purchase invoice (Compra true) maps to PurchaseInvoice and any other invoice
                // to SalesInvoice; a missing invoice falls back to the generic Invoice type.
                Brimelor.Shared.Enums.DocumentGeneralType docType = fac != null ? (fac.Compra ? Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice : Brimelor.Shared.Enums.DocumentGeneralType.SalesInvoice) : Brimelor.Shared.Enums.DocumentGeneralType.Invoice;
                // The request text is encoded with Encoding.Default, whereas GenerateXMLResponse
                // encodes with UTF-8.
                byte[] byteXMLSent = System.Text.Encoding.Default.GetBytes(objFinder.XMLSent);
                AttachmentType attType = atBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "COVEXMLRequest" });
                string attFileName = GenerateXMLCOVEFileName(IdFactura, false);
                attFileBLL.AttachFile(docType, IdFactura, attType, byteXMLSent, Resources.SupplyTrack.RequestXML, attFileName, "text/xml");
            }
        }

        /// <summary>
        /// Writes the response onto every record of the invoice; if no request was stored, the list
        /// is empty and nothing is saved or attached. The settings are reread for each row, and
        /// GenerateCOVEXML alone decides whether the response is attached.
        /// </summary>
        public void GenerateXMLResponse(int IdFactura, XmlDocument docResponse)
        {
            COVEFilesDAL dal = new COVEFilesDAL();
            IList<COVEFiles> list = new List<COVEFiles>();
            COVEFiles objFinder = new COVEFiles();
            objFinder.IdFactura = IdFactura;
            list = dal.Select(objFinder);

            foreach (COVEFiles row in list)
            {
                // Only the upper-case form encoding="UTF-8" is stripped here.
                row.XMLResponse = docResponse.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
                dal.Update(row);

                SettingsBLL sBLL = new SettingsBLL(li);
                AttachedFileBLL attFileBLL = new AttachedFileBLL(li);
                Settings setting = new Settings();
                Boolean Generate = false, Delete = false;

                setting = sBLL.SelectConfigCOVEXML(li.IdCompany);
                Generate = setting.GenerateCOVEXML;
                Delete = setting.DeleteCOVEXML;

                if (Generate)
                {
                    AttachmentTypeBLL atBLL = new AttachmentTypeBLL(li);
                    FacturaBLL fBLL = new FacturaBLL(li);
                    Factura fac = new Factura();
                    fac = fBLL.Select(IdFactura);
                    Brimelor.Shared.Enums.DocumentGeneralType docType = fac != null ? (fac.Compra ? Brimelor.Shared.Enums.DocumentGeneralType.PurchaseInvoice : Brimelor.Shared.Enums.DocumentGeneralType.SalesInvoice) : Brimelor.Shared.Enums.DocumentGeneralType.Invoice;
                    byte[] byteXMLSent = System.Text.Encoding.UTF8.GetBytes(row.XMLResponse);
                    AttachmentType attType = atBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "COVEXMLResponse" });
                    string attFileName = GenerateXMLCOVEFileName(IdFactura, true);
                    attFileBLL.AttachFile(docType, IdFactura, attType, byteXMLSent, Resources.SupplyTrack.ResponseXML, attFileName, "text/xml");
                }
            }
        }

        public void DeleteCOVEXMLFromInvoice(int IdFactura)
        {
            AttachedFileBLL attFileBLL = new AttachedFileBLL(li);
            FacturaBLL fBLL = new FacturaBLL(li);
            AttachedFile atF = new AttachedFile();
            Factura fac = new Factura();
            atF.DocumentID = IdFactura;
            fac = fBLL.Select(IdFactura);
            // Purchase invoices use "PIN"; sales invoices and a missing invoice both use "SEI".
            String docString = fac != null && fac.Compra ? "PIN" : "SEI";
            atF.DocumentString = docString;
            attFileBLL.DeleteCOVEXMLFromInvoice(atF);
        }

        /// <summary>
        /// Builds prefix_NumeroFactura_suffix_timestamp.xml, taking the prefix from the attachment
        /// type keyed COVEXMLRequest or COVEXMLResponse. The invoice must exist, because
        /// fac.NumeroFactura is read directly.
        /// </summary>
        public string GenerateXMLCOVEFileName(int IdFactura, bool IsResponseFile)
        {
            string ret = string.Empty;
            FacturaBLL facBLL = new FacturaBLL(li);
            Factura fac = new Factura();
            AttachmentTypeBLL attypeBLL = new AttachmentTypeBLL(li);

            fac = facBLL.Select(IdFactura);

            string prefix, docsuffix = IsResponseFile ? "RespuestaCOVE" : "RequisicionCOVE";

            if (IsResponseFile)
            {
                prefix = attypeBLL.GetPrefixByKey("COVEXMLResponse");
            }
            else
            {
                prefix = attypeBLL.GetPrefixByKey("COVEXMLRequest");
            }

            // ToString("s") gives yyyy-MM-ddTHH:mm:ss, and stripping the colons, dashes and T
            // leaves yyyyMMddHHmmss. Two names for the same invoice and kind therefore differ only
            // when made in different seconds.
            ret = prefix + "_" + fac.NumeroFactura + "_" + docsuffix + "_" + DateTime.Now.ToString("s").Replace(":", "").Replace("-", "").Replace("T", "") + ".xml";

            return ret;
        }

    }


}
