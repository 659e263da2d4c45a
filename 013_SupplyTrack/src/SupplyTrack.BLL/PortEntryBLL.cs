/*
 * Port entries are read and written here, and each one can be turned into a PDF report that is
 * attached to its document. Most methods pass straight through to the PortEntryDAL held in a
 * field. Some of them log a failure through ErrorLogBLL and return null, while others let the
 * exception reach the caller. AdjuntarPDFEntrada ties the rest together: it resolves the port
 * entry for a shipment, deletes the binary files already attached to it, renders a new report
 * through GenerarPortEntryReport and attaches the result. The report reads the five tables
 * returned by ConsultarPortEntry, fills their Supplier column from the invoices beforehand, and
 * relies on HttpContext.Current and LoginInfo.CurrentLoginInfo as well as the li given to the
 * constructor.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using Brimelor.Shared.Enums;
using System.Linq;
using SupplyTrack.DAL;
using System.Text;
using System.Web;
using System.Drawing.Printing;

using Microsoft.Reporting.WebForms;
using Resources;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Port Entry BLL use for get the information and save on the Database
    /// </summary>
    public class PortEntryBLL : GenericBLL<PortEntry, PortEntryDAL, int, PortEntry>
    {
        /// <summary>
        /// One data-access instance is created with each BLL object and shared by all the
        /// delegating methods below; GetInformationForSearch does not use it and calls
        /// DataSetHelper directly.
        /// </summary>
        PortEntryDAL objPortEntryDAL = new PortEntryDAL();

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="li">LoginInfo object</param>
        public PortEntryBLL(LoginInfo li)
            : base(li)
        { }

        #region edt

        /// <summary>
        /// Runs dbo.ST_SearchPortEntry with the caller's parameters as given; no logging is done
        /// here, so any database error reaches the caller.
        /// </summary>
        public DataSet GetInformationForSearch(SqlParameter[] parameters)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_SearchPortEntry", parameters);
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Any failure is written to the error log with this user's LoginInfo and turned into a
        /// null result, so callers must check for null.
        /// </summary>
        public PortEntry SelectPortEntryById(int IdPortEntry)
        {
            try
            {
                return objPortEntryDAL.SelectPortEntryById(IdPortEntry);
            }
            catch (Exception e)
            {
                ErrorLogBLL.InsertErrorLog(e, this.li);
                return null;
            }
        }

        public IList<PortEntry> SelectPortEntryByIdReceiptLocation(PortEntry IdPortEntry)
        {
            try
            {
                return objPortEntryDAL.SelectPortEntryByIdReceiptLocation(IdPortEntry);
            }
            catch (Exception e)
            {
                ErrorLogBLL.InsertErrorLog(e, this.li);
                return null;
            }
        }

        /// <summary>
        /// This method and the next two have no try/catch, so data-layer exceptions propagate,
        /// unlike the logging lookups around them.
        /// </summary>
        public IList<PortEntry> SelectPortEntryByNumber(PortEntry objParam)
        {
            return objPortEntryDAL.SelectPortEntryByNumber(objParam);
        }

        public Boolean ExistsPortEntryNumberByUniqueKey(PortEntry objParam)
        {
            return objPortEntryDAL.ExistsPortEntryNumberByUniqueKey(objParam);
        }

        public IList<ObjectWS> SelectEntradaAutocompleteTrafico(string value)
        {
            return objPortEntryDAL.SelectEntradaAutocompleteTrafico(value);
        }

        //SelectPortEntryByIdPortEntryDetail
        public PortEntry SelectPortEntryByIdPortEntryDetail(int IdPortEntryDetail)
        {
            try
            {
                return objPortEntryDAL.SelectPortEntryByIdPortEntryDetail(IdPortEntryDetail);
            }
            catch (Exception e)
            {
                ErrorLogBLL.InsertErrorLog(e, this.li);
                return null;
            }
        }

        //SelectPortEntryByIdCargoOrder
        public IList<PortEntry> SelectPortEntryByIdCargoOrder(int IdCargoOrder)
        {
            try
            {
                return objPortEntryDAL.SelectPortEntryByIdCargoOrder(IdCargoOrder);
            }
            catch (Exception e)
            {
                ErrorLogBLL.InsertErrorLog(e, this.li);
                return null;
            }
        }

        /// <summary>
        /// Despite the name, the returned integer is used by AdjuntarPDFEntrada as the port entry
        /// id for the shipment, both to find old attachments and to build the report.
        /// </summary>
        public Int32 ExistsPortEntryByShipmentTrafico(int objParam)
        {
            return objPortEntryDAL.ExistsPortEntryByShipmentTrafico(objParam);

        }

        /// <summary>
        /// Returns the marker "Adjunto" when a new PDF was attached and "NoAdjunto" otherwise. The
        /// order matters: old files are removed before the report is generated, so when generation
        /// yields null the port entry is left with no PDF at all.
        /// </summary>
        public string AdjuntarPDFEntrada(int IdShipmentTrafico)
        {
            int idAlbaran = ExistsPortEntryByShipmentTrafico(IdShipmentTrafico);
            string adj = "NoAdjunto";
            AttachedFileFinder objFinderAtt = new AttachedFileFinder();

            DocumentTypeBLL objDocumentTypeBLL = new DocumentTypeBLL(li);
            MLDDocumentType objMLDDocumentTypeFinder = new MLDDocumentType();

            AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
            IList<AttachedFile> listAttFile = new List<AttachedFile>();

            AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);
            AttachmentType objAttachmentTypeSelect = new AttachmentType();

            #region Se obtiene el DocumentType del PortEntry
            // The port entry document type is looked up by code "POE" in the user's culture; if no
            // row comes back, IdDocumentType is left unset on the finder.
            objMLDDocumentTypeFinder.Code = "POE";
            objMLDDocumentTypeFinder.Culture = li.Culture;
            MLDDocumentType objMLDDocumentType = objDocumentTypeBLL.SelectDocumentType(objMLDDocumentTypeFinder);
            if (null != objMLDDocumentType)
            {
                objFinderAtt.IdDocumentType = objMLDDocumentType.IdDocumentType;
            }

            // The same attachment type object is used both to filter existing files here and as
            // the type of the new attachment further down.
            objAttachmentTypeSelect = objAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "PortEntry" });
            #endregion

            objFinderAtt.DocumentID = idAlbaran;
            objFinderAtt.Culture = li.Culture;
            Brimelor.Shared.Enums.DocumentGeneralType dgt = Document.GetEnum("POE");
            objFinderAtt.DocumentType = dgt;
            objFinderAtt.documentType_String = "POE";
            // All five filters (id, culture, document type enum and string, attachment type)
            // narrow the search to the PDF files of this one port entry.
            objFinderAtt.IdAttachmentType = objAttachmentTypeSelect.IdAttachmentType;
            //Se seleccionan todos que son del tipo del encabezado.
            listAttFile = objAttachedFileBLL.SelectAttachedFilesDocument(objFinderAtt);

            #region Se elimina adjunto previo si existe
            if (listAttFile.Count > 0)
            {
                BinaryFile objBinaryFile = new BinaryFile();
                BinaryFileBLL objBinaryFileBLL = new BinaryFileBLL(li);
                {
                    // A single BinaryFile object is reused for every deletion, only its FileGUID
                    // being changed per attached file.
                    for (int i = 0; i < listAttFile.Count; i++)
                    {
                        objBinaryFile.FileGUID = listAttFile[i].FileGUID;
                        objBinaryFileBLL.DeleteBinaryFile(objBinaryFile);
                    }
                }
            }
            #endregion

            // Returns null when the id is not positive or when the query has no header or detail
            // rows; in that case nothing is attached.
            byte[] outputBytesEntrada = GenerarPortEntryReport(idAlbaran);

            AttachmentTypeBLL objAttachmentType = new AttachmentTypeBLL(li);
            AttachedFileBLL objAttachedFileBLL_ = new AttachedFileBLL(li);
            DocumentGeneralType documentGeneralType = DocumentGeneralType.PortEntry;
            if (outputBytesEntrada != null)
            {
                AttachmentType attachFile = objAttachmentType.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "PortEntry" });
                string reportNameEntrada = GenerarPortEntryNameReport();
                // The file is stored with a timestamped name from GenerarPortEntryNameReport, the
                // PDF MIME type and the COVEAcknowledgment resource text.
                objAttachedFileBLL_.AttachFile(documentGeneralType, idAlbaran, objAttachmentTypeSelect, outputBytesEntrada, Resources.SupplyTrack.COVEAcknowledgment, reportNameEntrada, "application/pdf");
                adj = "Adjunto";
            }
            return adj;
        }

        /// <summary>
        /// Produces PDF bytes, or null when IdPortEntry is zero or negative, or when table 0 or
        /// table 1 of the query result is empty.
        /// </summary>
        public byte[] GenerarPortEntryReport(int IdPortEntry)
        {
            if (IdPortEntry > 0)
            {
                DataSet data = ConsultarPortEntry(IdPortEntry);

                String prvs = string.Empty;
                // Collects the distinct supplier ids of the invoices named in table 1 as a
                // space-separated list with a trailing space, e.g. invoices from suppliers 12, 12
                // and 34 give "12 34 ".
                foreach (DataRow row in data.Tables[1].Rows)
                {
                    FacturaBLL objFacturaBLL = new FacturaBLL(li);
                    //Se busca la factura para saber el proveedor.
                    Factura objFactura = objFacturaBLL.SelectFacturaNumerofactura(row["NumeroFactura"].ToString());
                    // Prefixing a space to both sides makes the check match whole ids only: with
                    // prvs "12 ", id 1 is tested as " 1 " against " 12 " and is added rather than
                    // being taken as already present.
                    if (!(" " + prvs).Contains(" " + objFactura.IdProveedor.ToString() + " "))
                    {
                        prvs = prvs + objFactura.IdProveedor.ToString() + " ";
                    }
                }

                // Because of the trailing space, one supplier splits into two parts ("12 " gives
                // "12" and "") and two or more suppliers into three or more, so a count above 2
                // means the invoices come from several suppliers and every header row is labelled
                // with the Various resource text.
                if (prvs.Split(' ').ToList().Count > 2)
                {
                    foreach (DataRow row in data.Tables[0].Rows)
                    {
                        row["Supplier"] = Resources.SupplyTrack.Various;
                    }
                }
                else
                {
                    //Busqueda del proveedor y sus datos.
                    int IdFactura = 0;
                    // From here on the case is a single supplier (or no detail rows), and one of
                    // its invoices is found to read the supplier's location and name.
                    prvs = string.Empty;
                    FacturaBLL objFacturaBLL = new FacturaBLL(li);
                    foreach (DataRow row in data.Tables[1].Rows)
                    {
                        //Se busca la factura para saber el proveedor.
                        Factura objFacturaaux = objFacturaBLL.SelectFacturaNumerofactura(row["NumeroFactura"].ToString().Split(' ')[0]);
                        // Ids are joined without a separator and matched as substrings, so
                        // IdFactura keeps the invoice of the first row whose supplier id is not
                        // already contained in the string.
                        if (!prvs.Contains(objFacturaaux.IdProveedor.ToString()))
                        {
                            prvs = prvs + objFacturaaux.IdProveedor.ToString();
                            IdFactura = objFacturaaux.IdFactura;
                        }
                    }

                    string ConnectionInfo = ApplicationSettings.ConnectionString;
                    FacturaBLL objFactBLL = new FacturaBLL(li);
                    Factura objFact = objFactBLL.SelectfacturaById(IdFactura);

                    // Supplier locations are searched by the company of the current logged-in
                    // user, the invoice's supplier location and supplier id, in this BLL's
                    // culture, and only the first result table is kept.
                    DataTable dt = MELTEMEX.SupplyTrack.Clases.clsUbicacion.BuscarUbicaciones(ConnectionInfo, SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.IdCompany, objFact.IdUbicacionProveedor, string.Empty, objFact.IdProveedor, li.Culture).Tables[0];

                    foreach (DataRow row in data.Tables[0].Rows)
                    {
                        // Every header row gets the RazonSocial of the first location row found,
                        // and this column is what the report shows as the supplier.
                        row["Supplier"] = dt.Rows[0]["RazonSocial"].ToString();
                    }

                }

                

                // Table 0 holds the header and table 1 the detail rows; both must have rows for a
                // report to be produced.
                if (data != null && data.Tables[0].Rows.Count > 0 && data.Tables[1].Rows.Count > 0)
                {
                    LocalReport rpt = new LocalReport();
                    // The RDLC path is resolved against the web application root through the
                    // current HTTP context.
                    string path = HttpContext.Current.Server.MapPath("~/WEB/Reports/ReportPortEntry.rdlc");
                    rpt.ReportPath =path;
                    // The data source names must match both the names set by ConsultarPortEntry
                    // and the names the RDLC file declares, and the order of tables 0 to 4 must
                    // stay as returned by the stored procedure.
                    rpt.DataSources.Add(new ReportDataSource("DataSet1", data.Tables[0]));
                    rpt.DataSources.Add(new ReportDataSource("DataSet2", data.Tables[1]));
                    rpt.DataSources.Add(new ReportDataSource("DataSet3", data.Tables[2]));
                    rpt.DataSources.Add(new ReportDataSource("DataSet4", data.Tables[3]));
                    rpt.DataSources.Add(new ReportDataSource("DataSet5", data.Tables[4]));




                    // Each parameter below passes a localized label from the Resources.SupplyTrack
                    // resource class, so the printed captions follow the culture resolved for that
                    // resource class.
                    rpt.SetParameters(new ReportParameter("Title", Resources.SupplyTrack.PortEntry));
                    rpt.SetParameters(new ReportParameter("Office", Resources.SupplyTrack.Office));
                    rpt.SetParameters(new ReportParameter("Supplier", Resources.SupplyTrack.Supplier));
                    rpt.SetParameters(new ReportParameter("ShipmentType", Resources.SupplyTrack.ShipmentType));
                    rpt.SetParameters(new ReportParameter("BoxType", Resources.SupplyTrack.BoxType));
                    // The RecAndCaptBy resource text has its colons removed before being used as a
                    // caption.
                    rpt.SetParameters(new ReportParameter("RecAndCaptBy", Resources.SupplyTrack.RecAndCaptBy.Replace(":", "")));
                    rpt.SetParameters(new ReportParameter("GuideNumber", Resources.SupplyTrack.CheckGuideNumber));
                    rpt.SetParameters(new ReportParameter("ArrivalDate", Resources.SupplyTrack.ArrivalDateMerchandise));
                    rpt.SetParameters(new ReportParameter("EntryNumber", Resources.SupplyTrack.EntryNumber));
                    rpt.SetParameters(new ReportParameter("PrintingDate", Resources.SupplyTrack.PrintingDate));
                    // The printing timestamp uses the server's local clock in day/month/year
                    // 24-hour format, appended to the PrintingDate label.
                    rpt.SetParameters(new ReportParameter("FechaImpresion", Resources.SupplyTrack.PrintingDate + " " + string.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now)));
                    rpt.SetParameters(new ReportParameter("CreatedDate", Resources.SupplyTrack.CreationDate));
                    rpt.SetParameters(new ReportParameter("DateLastUpdate", Resources.SupplyTrack.DateLastUpdate));
                    rpt.SetParameters(new ReportParameter("Customer", Resources.SupplyTrack.Customer));
                    rpt.SetParameters(new ReportParameter("CarrierForeign", Resources.SupplyTrack.CarrierForeign));
                    rpt.SetParameters(new ReportParameter("CargoType", Resources.SupplyTrack.CargoType));
                    rpt.SetParameters(new ReportParameter("EquipmentNumber", Resources.SupplyTrack.EquipmentNumber));
                    rpt.SetParameters(new ReportParameter("PurchaseOrder", Resources.SupplyTrack.PurchaseOrder));
                    rpt.SetParameters(new ReportParameter("Reference", Resources.SupplyTrack.Reference));
                    rpt.SetParameters(new ReportParameter("HazMat", Resources.SupplyTrack.Hazmat));
                    rpt.SetParameters(new ReportParameter("DamagedMat", Resources.SupplyTrack.DamagedMat));
                    rpt.SetParameters(new ReportParameter("HazMatComments", Resources.SupplyTrack.CommentsHazMat));
                    rpt.SetParameters(new ReportParameter("Item", Resources.SupplyTrack.Item));
                    rpt.SetParameters(new ReportParameter("PackageType", Resources.SupplyTrack.PackageType));
                    rpt.SetParameters(new ReportParameter("Quantity", Resources.SupplyTrack.Quantity));
                    rpt.SetParameters(new ReportParameter("WeightKg", Resources.SupplyTrack.GrossWeightKg));
                    rpt.SetParameters(new ReportParameter("WeightLb", Resources.SupplyTrack.GrossWeightLb));
                    rpt.SetParameters(new ReportParameter("Brands", Resources.SupplyTrack.Marcas));
                    rpt.SetParameters(new ReportParameter("StorehouseLocation", Resources.SupplyTrack.StorehouseLocation));
                    rpt.SetParameters(new ReportParameter("Shipment", Resources.SupplyTrack.Trafico));
                    rpt.SetParameters(new ReportParameter("page", Resources.SupplyTrack.Page));
                    rpt.SetParameters(new ReportParameter("of", Resources.SupplyTrack.Of));
                    rpt.SetParameters(new ReportParameter("DamagedMatComments", Resources.SupplyTrack.CommentsDamMat));
                    rpt.SetParameters(new ReportParameter("DiscrepanciaMaterial", Resources.SupplyTrack.MaterialQtyDiscr));
                    rpt.SetParameters(new ReportParameter("TrackingNumber", Resources.SupplyTrack.TrackingNumber2));
                    rpt.SetParameters(new ReportParameter("OperationType", Resources.SupplyTrack.OperationType));
                    rpt.SetParameters(new ReportParameter("BLHouse", Resources.SupplyTrack.BLGuiaHouse));
                    rpt.SetParameters(new ReportParameter("BLMaster", Resources.SupplyTrack.BLGuiaMaster));
                    rpt.SetParameters(new ReportParameter("MerchandiseDesc", Resources.SupplyTrack.MerchandiseDescription));
                    rpt.SetParameters(new ReportParameter("ArrivalDateDocuments", Resources.SupplyTrack.ArrivalDateDocuments));
                    rpt.SetParameters(new ReportParameter("ReceivedPackingList", Resources.SupplyTrack.ReceivedPackingList));
                    rpt.SetParameters(new ReportParameter("ReceivedInvoice", Resources.SupplyTrack.ReceivedInvoice));
                    rpt.SetParameters(new ReportParameter("ReceivedOrder", Resources.SupplyTrack.ReceivedOrder));
                    rpt.SetParameters(new ReportParameter("ReceivedTLC", Resources.SupplyTrack.ReceivedTLC));
                    rpt.SetParameters(new ReportParameter("ReceivedCertificateA", Resources.SupplyTrack.ReceivedCertificateAnalysis));
                    rpt.SetParameters(new ReportParameter("ReceivedAnnex3", Resources.SupplyTrack.ReceivedAnnex3));
                    rpt.SetParameters(new ReportParameter("ReceivedExchangeLetter", Resources.SupplyTrack.ReceivedExchangeLetter));
                    rpt.SetParameters(new ReportParameter("ReceivedSafety", Resources.SupplyTrack.ReceivedSafetyDataSheet));
                    rpt.SetParameters(new ReportParameter("ReceivedOther", Resources.SupplyTrack.Received));
                    rpt.SetParameters(new ReportParameter("Comments", Resources.SupplyTrack.Comments));
                    rpt.SetParameters(new ReportParameter("ItemsDetail", Resources.SupplyTrack.ItemsDetail));
                    rpt.SetParameters(new ReportParameter("InvoiceNmber", Resources.SupplyTrack.InvoiceNumber));
                    rpt.SetParameters(new ReportParameter("EquipmentType", Resources.SupplyTrack.EquipmentType));
                    rpt.SetParameters(new ReportParameter("OrderNumber", Resources.SupplyTrack.OrderNumber));
                    rpt.SetParameters(new ReportParameter("DryRefrigerated", Resources.SupplyTrack.DryRefrigerated));
                    // Keeps the local time zone's display name up to and including the first
                    // closing parenthesis, e.g. "(UTC-06:00) Central America" becomes
                    // "(UTC-06:00)"; if the name has no ')', IndexOf gives -1 and the result is an
                    // empty string.
                    rpt.SetParameters(new ReportParameter("ZonaHoraria", TimeZoneInfo.Local.DisplayName.Substring(0, TimeZoneInfo.Local.DisplayName.IndexOf(')') + 1)));
                    rpt.SetParameters(new ReportParameter("Totals", Resources.SupplyTrack.Totals));
                    StringBuilder sb = new StringBuilder();


                    string mimeType, encoding, extension;
                    Warning[] warnings;
                    string[] streams;
                    // Rendering as "PDF" with no device info yields the whole document as one byte
                    // array; the MIME type, encoding, extension, stream and warning outputs are
                    // not used.
                    byte[] outputBytes = rpt.Render("PDF", null,  out mimeType, out encoding, out extension, out streams, out warnings);
                    return outputBytes;
                }
                else
                {
                    return null;
                }

            }
            else
            {
                return null;
            }
        }

        //ST_ConsultarDatosEntradaAlmacen    
        public static DataSet ConsultarPortEntry(int IdPortEntry)
        {
            // Static so it can be called without a BLL instance; for that reason the culture comes
            // from LoginInfo.CurrentLoginInfo rather than from a constructor argument.
            List<SqlParameter> list = new List<SqlParameter>();
            list.Add(new SqlParameter("@culture", LoginInfo.CurrentLoginInfo.Culture));
            list.Add(new SqlParameter("@IdPortEntry", IdPortEntry));
            DataSet data = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarDatosEntradaAlmacen", list.ToArray());

            // The stored procedure must return at least five tables, otherwise indexing them here
            // throws. Renaming them DataSet1 to DataSet5 lets the tables be matched by name to the
            // report's data sources.
            data.Tables[0].TableName = "DataSet1";
            data.Tables[0].Namespace = "DataSet1";
            data.Tables[1].TableName = "DataSet2";
            data.Tables[1].Namespace = "DataSet2";
            data.Tables[2].TableName = "DataSet3";
            data.Tables[2].Namespace = "DataSet3";
            data.Tables[3].TableName = "DataSet4";
            data.Tables[3].Namespace = "DataSet4";
            data.Tables[4].TableName = "DataSet5";
            data.Tables[4].Namespace = "DataSet5";
            return data;
        }

        public string GenerarPortEntryNameReport()
        {
            string reportName = string.Empty;
            // The "s" format gives yyyy-MM-ddTHH:mm:ss; removing ':', '-' and 'T' leaves
            // yyyyMMddHHmmss, so two reports made within the same second get the same name.
            reportName = "Port_Entry_Report__" + DateTime.Now.ToString("s").Replace(":", "").Replace("-", "").Replace("T", "") + ".pdf";
            return reportName;
        }

        /// <summary>
        /// Both methods below pass the shipment id straight to the DAL with no error handling.
        /// </summary>
        public Int32 SelectNumDetallesByIdShipmentTrafico(int IdShipmentTrafico)
        {
            return objPortEntryDAL.SelectNumDetallesByIdShipmentTrafico(IdShipmentTrafico);
        }

        public PortEntry SelectPortEntrybyIdShipmentTrafico(int IdShipmentTrafico)
        {
            return objPortEntryDAL.SelectPortEntrybyIdShipmentTrafico(IdShipmentTrafico);
        }


        #endregion
    }
}
