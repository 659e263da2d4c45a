/*
 * Creates and updates digitalization acknowledgment records keyed by attached file, renders them
 * as PDF, and attaches that PDF to a prepedimento. AdjuntarAcuseDigitalizacion drives the full
 * path. It loads the record by id, then GenerarAcuseDigitalizacion renders the row returned by
 * ConsultarAcuseDigitalizacion through an RDLC local report. One of the two
 * GenerateNameAcuseDigitalizacion overloads builds the file name, and AttachedFileBLL.AttachFile
 * stores the bytes. Rendering resolves the report path through HttpContext.Current, so it only
 * works during a web request. InsertUpdateAcuseDigitalizacion uses
 * SearchAcuseDigitalizacionByIdAttachedFile to update the record already linked to an attached
 * file instead of adding another.
 */
#region using section

using System;
using System.Web;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using System.Data;

using System.Text;
using Microsoft.Reporting.WebForms;

using Brimelor.Shared.Enums;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic layer of AcuseDigitalizacion
    /// </summary>
    public class AcuseDigitalizacionBLL : GenericBLL<AcuseDigitalizacion, AcuseDigitalizacionDAL, int, AcuseDigitalizacion>
    {
        #region constructor
        /// <summary>
        /// Business logic layer constructor
        /// </summary>
        /// <param name="li">Logic Info</param>
        public AcuseDigitalizacionBLL(LoginInfo li)
            : base(li)
        {

        }

        #endregion

        /// <summary>
        /// Guarda o actualiza el Acuse de Digitalizacion
        /// </summary>
        /// <param name="objAcuseDigitalizacion"></param>
        /// <returns></returns>
        public int InsertUpdateAcuseDigitalizacion(AcuseDigitalizacion objAcuseDigitalizacion)
        {
            try
            {
                AcuseDigitalizacionDAL AcuseDigitalizacionDAL = new AcuseDigitalizacionDAL();
                // The lookup by IdAttachedFile decides the branch: no record for that file means
                // insert, otherwise the found record is overwritten.
                AcuseDigitalizacion objExistente = this.SearchAcuseDigitalizacionByIdAttachedFile(objAcuseDigitalizacion.IdAttachedFile);
                if (objExistente == null)
                {
                    // Returns whatever value the DAL Insert gives back for the new record.
                    return AcuseDigitalizacionDAL.Insert(objAcuseDigitalizacion);
                }
                else
                {
                    // Copies the stored key onto the incoming object so Update targets the
                    // existing row rather than any id the caller left on the object.
                    objAcuseDigitalizacion.IdAcuseDigitalizacion = objExistente.IdAcuseDigitalizacion;
                    AcuseDigitalizacionDAL.Update(objAcuseDigitalizacion);

                    // The update branch returns the existing record's id, so both branches hand
                    // back an identifier for the caller.
                    return objAcuseDigitalizacion.IdAcuseDigitalizacion;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Genera el PDF del Acuse de Digitalizacón
        /// </summary>
        /// <param name="IdAttachedFile"></param>
        /// <returns></returns>
        public byte[] GenerarAcuseDigitalizacion(int IdAttachedFile)
        {
            // An id of zero or below returns null without querying, and that null flows on to
            // callers such as AdjuntarAcuseDigitalizacion.
            if (IdAttachedFile > 0)
            {
                DataSet ds = ConsultarAcuseDigitalizacion(IdAttachedFile);

                // Only the first table and its first row are used. If the procedure returns no
                // rows, Rows[0] throws.
                DataTable dtAcuseDigitalizacion = ds.Tables[0];
                // The document name is percent-decoded in place before binding, so "Acuse%20A" is
                // printed as "Acuse A".
                dtAcuseDigitalizacion.Rows[0]["NombreDocumento"] = System.Uri.UnescapeDataString(dtAcuseDigitalizacion.Rows[0]["NombreDocumento"].ToString());

                LocalReport lr = new LocalReport();
                // MapPath resolves the report relative to the application root and requires a
                // current HTTP context.
                string path = HttpContext.Current.Server.MapPath("~/WEB/Reports/AcuseDigitalizacion.rdlc");
                lr.ReportPath = path;
                // The name "DataSet1" has to match the dataset name declared inside the RDLC file,
                // or the report finds no data.
                lr.DataSources.Add(new ReportDataSource("DataSet1", dtAcuseDigitalizacion));

                StringBuilder extension = new StringBuilder();

                string mimeType;
                string encoding;
                string fileNameExtension;
                string[] streams;
                Warning[] warnings;

                // Renders as PDF with no device info. The out values are required by the Render
                // signature and are not used.
                byte[] pdfRep = lr.Render("PDF", null, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);

                return pdfRep;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Consultar el Acuse de Digitalizacion
        /// </summary>
        /// <param name="IdAttachedFile"></param>
        /// <returns></returns>
        public DataSet ConsultarAcuseDigitalizacion(int IdAttachedFile)
        {
            SqlParameter[] parameters = 
            {
                new SqlParameter("@IdAttachedFile", IdAttachedFile)  
            };

            // Runs the stored procedure with the single attached-file id parameter;
            // GenerarAcuseDigitalizacion reads table 0 of the result.
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_ConsultarAcuseDigitalizacion", parameters);
        }

        /// <summary>
        /// Genera el nombre del PDF del Acuse de Digitalizacion
        /// </summary>
        /// <param name="IdAttachedFile"></param>
        /// <returns></returns>
        public string GenerateNameAcuseDigitalizacion(int IdAttachedFile)
        {
            // The attached file is loaded only to read its eDocument value for the name.
            AttachedFileBLL oAttachedFileBLL = new AttachedFileBLL(li);
            AttachedFile oAttachedFile = new AttachedFile();
            oAttachedFile = oAttachedFileBLL.Select(IdAttachedFile);

            string name = "";

            AttachmentTypeBLL oAttachmentTypeBLL = new AttachmentTypeBLL(li);
            // The prefix comes from the attachment type keyed "DigitalizationAcknowledgment", the
            // same key AdjuntarAcuseDigitalizacion uses to pick the attachment type.
            string Prefix = oAttachmentTypeBLL.GetPrefixByKey("DigitalizationAcknowledgment");

            // Falls back to the literal "AcuseDigitalizacion" when the file is missing or has no
            // eDocument.
            if (oAttachedFile != null && !String.IsNullOrEmpty(oAttachedFile.eDocument))
            {
                name = name + oAttachedFile.eDocument;
            }
            else
            {
                name = name + "AcuseDigitalizacion";
            }
            name = name + "_";
            // The timestamp has second resolution, so two names built for the same eDocument
            // within one second are identical.
            name = name + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            name = name + ".pdf";

            // Result shape is Prefix_base_yyyyMMdd_HHmmss.pdf. Prefix "AD" with eDocument "E1"
            // gives "AD_E1_" plus the timestamp and ".pdf", and an empty prefix leaves a leading
            // underscore.
            return Prefix + "_" + name;
        }

        /// <summary>
        /// Same naming rules as the id overload, but takes eDocument directly and skips the
        /// attached-file lookup.
        /// </summary>
        public string GenerateNameAcuseDigitalizacion(string eDocument)
        {
            AttachmentTypeBLL oAttachmentTypeBLL = new AttachmentTypeBLL(li);
            string Prefix = oAttachmentTypeBLL.GetPrefixByKey("DigitalizationAcknowledgment");

            string name = "";
            if (!String.IsNullOrEmpty(eDocument))
            {
                name = name + eDocument;
            }
            else
            {
                name = name + "AcuseDigitalizacion";
            }
            name = name + "_";
            name = name + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            name = name + ".pdf";

            return Prefix + "_" + name;
        }

        /// <summary>
        /// Adjunta el acuse digitalizacion al pedimento
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        public void AdjuntarAcuseDigitalizacion(int IdAcuseDigitalizacion, int IdPrepedimento, string eDocument = null)
        {
            // Loads the record through the generic base Select. If nothing is found, the method
            // does nothing.
            AcuseDigitalizacion oAcuseDigitalizacion = this.Select(IdAcuseDigitalizacion);

            if (oAcuseDigitalizacion != null)
            {
                // Renders from the record's own IdAttachedFile. A null result from the guard in
                // GenerarAcuseDigitalizacion is passed on as is.
                byte[] arrPDF = GenerarAcuseDigitalizacion(oAcuseDigitalizacion.IdAttachedFile);
                string nombrePDF = "";

                // A caller-supplied eDocument takes precedence over the value stored on the
                // attached file.
                if (eDocument != null && !String.IsNullOrEmpty(eDocument))
                {
                    nombrePDF = GenerateNameAcuseDigitalizacion(eDocument);
                }
                else
                {
                    nombrePDF = GenerateNameAcuseDigitalizacion(oAcuseDigitalizacion.IdAttachedFile);
                }

                AttachedFileBLL oAttachedFileBLL = new AttachedFileBLL(li);
                AttachmentType oAttachmentType = new AttachmentType();
                AttachmentTypeBLL oAttachmentTypeBLL = new AttachmentTypeBLL(li);
                oAttachmentType = oAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "DigitalizationAcknowledgment" });
                // Attaches the PDF to the given prepedimento, using a resource string as
                // description, the generated name and the "application/pdf" content type.
                oAttachedFileBLL.AttachFile(DocumentGeneralType.Prepedimento, IdPrepedimento, oAttachmentType, arrPDF, Resources.SupplyTrack.AcuseDigitalizacion, nombrePDF, "application/pdf"); 
            }
        }

        /// <summary>
        /// Busca el Acuse de Digitalizacion por el IdAttachedFile
        /// </summary>
        /// <param name="IdAttachedFile"></param>
        /// <returns></returns>
        public AcuseDigitalizacion SearchAcuseDigitalizacionByIdAttachedFile(int IdAttachedFile)
        {
            AcuseDigitalizacionDAL AcuseDigitalizacionDAL = new AcuseDigitalizacionDAL();
            // Used by the upsert to find the record already linked to an attached file.
            return AcuseDigitalizacionDAL.SearchAcuseDigitalizacionByIdAttachedFile(IdAttachedFile);
        }
    }
}
