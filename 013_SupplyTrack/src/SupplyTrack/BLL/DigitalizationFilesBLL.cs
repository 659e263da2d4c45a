/*
 * Business logic for digitalization records tied to attached files, built on the generic BLL base
 * with the login info passed to the constructor. GenerateXMLResponse stores a response XML for an
 * attached file: it updates the record found for that file or inserts a new one. Then, if the
 * company's settings enable it, it attaches the same XML as a file to the linked pedimento. Each
 * method creates its own DigitalizationFilesDAL, and most simply pass their arguments through to
 * it. The two file-name builders find the binary file through the GUID linked to the attached file
 * and combine a prefix, the document name and a timestamp.
 */
#region Referencia de espacios de nombres

using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;
using System.Xml;

#endregion
namespace SupplyTrack.BLL
{
    public class DigitalizationFilesBLL : GenericBLL<DigitalizationFiles, DigitalizationFilesDAL, int, DigitalizationFiles>
    {
        #region Constructor
        public DigitalizationFilesBLL(LoginInfo li)
            : base(li)
        {
        }
        #endregion

        public void GenerateXMLResponse(int IdAttachedFile, XmlDocument docResponse)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            IList<DigitalizationFiles> lst = new List<DigitalizationFiles>();

            DigitalizationFiles dig = new DigitalizationFiles();
            dig.IdAttachedFile = IdAttachedFile;

            // The lookup filters by IdAttachedFile only, and just the first match is used, so any
            // other matching rows are never updated here.
            lst = dao.SelectDigitalizationFiles(dig);
            if(lst.Count > 0)
            {
                // Strips the exact text encoding="UTF-8" (double quotes, upper case) from the
                // serialized XML, so a declaration like <?xml version="1.0" encoding="UTF-8"?>
                // becomes <?xml version="1.0" ?>; other spellings are stored unchanged.
                dig.XMLResponse = docResponse.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
                // Copying the existing key is what makes the update hit the stored row instead of
                // leaving the record keyed only by the attached file.
                dig.IdDigitalizationFiles = lst[0].IdDigitalizationFiles;
                dao.UpdateDigitalizationFilesObject(dig);
            }
            else
            {
                dig.XMLResponse = docResponse.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
                dao.InsertDigitalizationFiles(dig);
            }

            #region Agregar XML a los attachments
            SettingsBLL setBLL = new SettingsBLL(li);
            AttachedFileBLL attBLL = new AttachedFileBLL(li);
            Settings param = new Settings();
            bool generatexmlDigitalizacion = false;
            // The switch is read per company of the logged-in user, and it is checked only after
            // the record has been saved, so the database write happens even when no attachment is
            // created.
            param = setBLL.SelectConfigDigitalizationXML(li.IdCompany);
            generatexmlDigitalizacion = param.GenerateDigitalXML;

            if (generatexmlDigitalizacion)
            {
                AttachmentTypeBLL attTypeBLL = new AttachmentTypeBLL(li);
                DocumentGeneralType docType = DocumentGeneralType.PedimentoDig;
                // The attachment goes to the pedimento that owns the attached file, not to the
                // attached file itself.
                int idPedimento = dao.SelectIdPedimento(IdAttachedFile);
                AttachmentType objAttTypeRequest = attTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "DigitalXMLResponse" });
                // The bytes are the stripped XML re-encoded as UTF-8, so the attached file matches
                // what was stored in the record.
                byte[] fileResponseXML = System.Text.Encoding.UTF8.GetBytes(dig.XMLResponse);
                string fileNameResponse = GenerateXMLDigitalFileName(IdAttachedFile);
                attBLL.AttachFile(docType, idPedimento, objAttTypeRequest, fileResponseXML, Resources.SupplyTrack.ResponseXML, fileNameResponse, "text/xml");


            }
            #endregion
        }

        public string SelectDigitalizationFilesXpedimento(int IdAttachedFile)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            return dao.SelectDigitalizationFilesXpedimento(IdAttachedFile);
        }

        public int SelectDigitalizationXGuid(string FileGUID)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            return dao.SelectDigitalizationXGuid(FileGUID);
        }
        public void DeleteDigitalization(int IdAttachedFile)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            dao.DeleteDigitalization(IdAttachedFile);
        }

        public string GenerateXMLDigitalFileName(int IdAttachedFile)
        {
            string name = string.Empty;
            string prefijo;
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            System.Guid GUID;
            AttachmentTypeBLL attTypeBLL = new AttachmentTypeBLL(li);
            GUID = dao.SelectGUIDXIdAttachedFile(IdAttachedFile);
            #region Nombres del archivo
            BinaryFile binaryFileTemp = new BinaryFile();
            BinaryFileBLL binaryFileBLLTemp = new BinaryFileBLL(li);
            binaryFileTemp.FileGUID = GUID.ToString();
            binaryFileTemp = binaryFileBLLTemp.SelectBinaryFileByGUID(binaryFileTemp);
            string documentName = binaryFileTemp.FileName;
            // Drops the last four characters, which removes an extension such as ".pdf"
            // ("report.pdf" becomes "report"). A name shorter than four characters throws
            // ArgumentOutOfRangeException, and a null name throws before that.
            documentName = documentName.Substring(0, documentName.Length - 4).Trim();
            prefijo = attTypeBLL.GetPrefixByKey("DigitalXMLResponse");
            // The timestamp comes from the local clock down to the second, so two calls in the
            // same second produce the same name.
            name = prefijo + "_" + documentName + "_DigitalizationresponseXML_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
            #endregion
            return name;
        }
        /// <summary>
        /// Works the same way as GenerateXMLDigitalFileName but uses the DigitalXMLRequest prefix
        /// and the DigitalizationRequestXML label.
        /// </summary>
        public string GenerateXMLDigitalFileNameRequest(int IdAttachedFile)
        {
            string name = string.Empty;
            string prefijo;
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            System.Guid GUID;
            AttachmentTypeBLL attTypeBLL = new AttachmentTypeBLL(li);
            GUID = dao.SelectGUIDXIdAttachedFile(IdAttachedFile);
            #region Nombres del archivo
            BinaryFile binaryFileTemp = new BinaryFile();
            BinaryFileBLL binaryFileBLLTemp = new BinaryFileBLL(li);
            binaryFileTemp.FileGUID = GUID.ToString();
            binaryFileTemp = binaryFileBLLTemp.SelectBinaryFileByGUID(binaryFileTemp);
            string documentName = binaryFileTemp.FileName;
            documentName = documentName.Substring(0, documentName.Length - 4).Trim();
            prefijo = attTypeBLL.GetPrefixByKey("DigitalXMLRequest");
            name = prefijo + "_" + documentName + "_DigitalizationRequestXML_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
            #endregion
            return name;
        }

        public IList<DigitalizationFiles> SelectDigitalizationFilesByIdPedimento(int IdPedimento)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            return dao.SelectDigitalizationFilesByIdPedimento(IdPedimento);
        }

        public string SelectDigitalizationFilesXpedimentoRequest(int IdAttachedFile)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            return dao.SelectDigitalizationFilesXpedimentoRequest(IdAttachedFile);
        }

        #region Metodos Entregable 1

        public IList<DigitalizationFiles> SelectDigitalizationFiles(DigitalizationFiles param)
        {
            // Se crea una variable del tipo del DAO
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();

            // Se regresa del DAO la lista de objetos de Digitalization Files
            return dao.SelectDigitalizationFiles(param);

        }

        /// <summary>
        /// Passes the record straight to the DAL with no check that a matching row exists.
        /// </summary>
        public void UpdateDigitalizationFilesRequest(DigitalizationFiles param)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            dao.UpdateDigitalizationFilesRequest(param);
        }

        public void InsertDigitalizationFiles(DigitalizationFiles param)
        {
            DigitalizationFilesDAL dao = new DigitalizationFilesDAL();
            dao.InsertDigitalizationFiles(param);
        }

        #endregion
    }
}
