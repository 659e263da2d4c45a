/*
 * Stores the XML request, response and acknowledgement (acuse) of a value declaration in
 * ST_MVFiles rows, using one row per IdNManifestacionValor. Each Set method first checks for an
 * existing row, then updates only its own XML column or inserts a new row. SetXMLResponse and
 * SetXMLRequest also attach the XML as a text/xml file to every related pedimento, but only when
 * the company's GenerateMOVXML setting is on. The file name for those attachments comes from
 * GenerateXMLMOVFileName. Most methods log exceptions through ErrorLogBLL with the current login
 * and swallow them, but NManifestacionHasFiles lets them propagate.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared.Enums;
using SupplyTrack.Tools;
using System.Xml;

namespace SupplyTrack.BLL
{
    public class MVFilesBLL : GenericBLL<MVFiles, MVFilesDAL, int, MVFiles>
    {
        /// <summary>
        /// One DAL instance shared by every method of this class that reads or writes ST_MVFiles.
        /// </summary>
        MVFilesDAL
            objMVFilesDAL = new MVFilesDAL();

        #region Constructors
        /// <summary>
        /// The login info passed to the base is used later for error logging, for building the
        /// other BLLs and for reading li.IdCompany.
        /// </summary>
        public MVFilesBLL(LoginInfo li) :
            base(li)
        {

        }
        #endregion

        #region Métodos

        /// <summary>
        /// Obtiene la información de un regitsro de la tabla ST_MVFiles
        /// </summary>
        /// <param name="IdMVFiles">Id de almacenamiento</param>
        /// <returns></returns>
        public MVFiles SelectMVFilesById(int IdMVFiles)
        {
            try
            {
                return objMVFilesDAL.SelectMVFilesById(IdMVFiles);
            }
            catch (Exception exc)
            {
                // Any exception is logged with the current login and the caller receives null
                // instead of an exception.
                ErrorLogBLL.InsertErrorLog(exc, li);
                return null;
            }
        }

        /// <summary>
        /// Obtiene la información de un regitsro de la tabla ST_MVFiles
        /// </summary>
        /// <param name="IdNManifestacionValor">Id de Manifestacion de Valor</param>
        /// <returns></returns>
        public MVFiles SelectMVFilesByIdNManifestacionValor(int IdNManifestacionValor)
        {
            try
            {
                return objMVFilesDAL.SelectMVFilesByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception exc)
            {
                // As in SelectMVFilesById, a failure is logged and reported to the caller only as
                // a null result.
                ErrorLogBLL.InsertErrorLog(exc, li);
                return null;
            }
        }

        /// <summary>
        /// Elimina un registro de la tabla ST_MVFiles
        /// </summary>
        /// <param name="IdMVFiles">Id de almacenamiento</param>
        public void DeleteMVFilesById(int IdMVFiles)
        {
            try
            {
                objMVFilesDAL.DeleteMVFilesById(IdMVFiles);
            }
            catch (Exception exc)
            {
                // A failed delete is logged and not reported, so the caller cannot tell whether
                // the row was removed.
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }

        /// <summary>
        /// Revisa si existen archivos relacionados a un id de Manifestacion de Valor
        /// </summary>
        /// <param name="IdNManifestacionValor"></param>
        /// <returns></returns>
        public bool NManifestacionHasFiles(int IdNManifestacionValor)
        {
            bool hasFiles = false;

            // The id is passed as a typed Int parameter and is never concatenated into the SQL
            // text.
            SqlParameter[] paramCheckFiles = new SqlParameter[1];
            paramCheckFiles[0] = new SqlParameter("@IdNManifestacionValor", System.Data.SqlDbType.Int);
            paramCheckFiles[0].Value = IdNManifestacionValor;

            try
            {
                // ExecuteScalar returns the row count, which is converted through its string form
                // to an int; for example, 2 matching rows give "2", then 2, then true, while 0
                // rows give false.
                hasFiles = Convert.ToInt32(DataSetHelper.ExecuteScalar(
                    ApplicationSettings.ConnectionString, System.Data.CommandType.Text,
                    "SELECT COUNT(*) FROM ST_MVFiles WHERE IdNManifestacionValor = @IdNManifestacionValor",
                    paramCheckFiles).ToString()) > 0;
            }
            catch (Exception exc)
            {
                // Exceptions propagate; inside the Set methods they land in the caller's own catch
                // and are logged there.
                throw exc;
            }

            return hasFiles;
        }

        /// <summary>
        /// Obtiene el XML response despues de registrar la MV
        /// </summary>
        /// <param name="IdNManifestacionValor"></param>
        /// <param name="xmlDoc"></param>
        public void SetXMLResponse(int IdNManifestacionValor, XmlDocument xmlDoc)
        {
            try
            {
                MVFiles objMVFiles = new MVFiles();

                // Works as an upsert: an existing row gets only its XMLResponse updated by
                // IdNManifestacionValor, and otherwise a new row is inserted with only the
                // response set.
                if (NManifestacionHasFiles(IdNManifestacionValor))
                {
                    objMVFiles.IdNManifestacionValor = IdNManifestacionValor;
                    // Strips the exact text encoding="UTF-8" from the serialized XML, so <?xml
                    // version="1.0" encoding="UTF-8"?> is stored as <?xml version="1.0" ?>; the
                    // match is case-sensitive.
                    objMVFiles.XMLResponse = xmlDoc.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
                    objMVFilesDAL.UpdateXMLResponseByIdNManifestacionValor(objMVFiles);
                }
                else
                {
                    objMVFiles.IdNManifestacionValor = IdNManifestacionValor;
                    objMVFiles.XMLResponse = xmlDoc.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
                    objMVFilesDAL.InsertMVFiles(objMVFiles);
                }

                SettingsBLL objSettingsBLL = new SettingsBLL(li);
                AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
                NManifestacionValorBLL objNManifestacionValorBLL = new NManifestacionValorBLL(li);

                System.Collections.Generic.IList<int> pedimentos = new List<int>();
                Settings setting = new Settings();
                Boolean isXMLGenerated = false;
                // The pedimentos linked to this declaration are the targets of the attachments
                // below; an empty list means nothing is attached.
                pedimentos = objNManifestacionValorBLL.getMOVRelatedPedimentos(IdNManifestacionValor);
                // The setting is read per company from the login, so this decision can differ
                // between companies.
                setting = objSettingsBLL.SelectConfigMOVXML(li.IdCompany);
                isXMLGenerated = setting.GenerateMOVXML;

                // When GenerateMOVXML is false, only the database write above takes effect.
                if (isXMLGenerated)
                {
                    AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);

                    // The bytes come from the already stripped string, so the attached file has no
                    // encoding declaration either.
                    byte[] byteFile = System.Text.Encoding.UTF8.GetBytes(objMVFiles.XMLResponse);
                    AttachmentType objAT = objAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "MOVXMLResponse" });

                    // The name is built once, before the loop, so every pedimento gets a file with
                    // the same name and timestamp.
                    string fileName = GenerateXMLMOVFileName(true);

                    foreach (var item in pedimentos)
                    {
                        PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
                        Pedimento objPedimento = objPedimentoBLL.Select(item);

                        // Each pedimento receives its own copy of the same bytes, attachment type
                        // and text/xml content type.
                        objAttachedFileBLL.AttachFile(DocumentGeneralType.Pedimento,
                            item, objAT,
                            byteFile, Resources.SupplyTrack.MOVResponseFileStr,
                            fileName, "text/xml");
                    }

                }

            }
            catch (Exception exc)
            {
                // A failure here does not undo the update or insert done earlier in the method,
                // because it already ran before the attach step.
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }

        /// <summary>
        /// Obtiene el XML request al registrar la MV
        /// </summary>
        /// <param name="IdNManifestacionValor"></param>
        /// <param name="xmlDoc"></param>
        public void SetXMLRequest(int IdNManifestacionValor, XmlDocument xmlDoc)
        {
            try
            {
                MVFiles objMVFiles = new MVFiles();

                // Same upsert as SetXMLResponse, but it writes only the XMLRequest column.
                if (NManifestacionHasFiles(IdNManifestacionValor))
                {
                    objMVFiles.IdNManifestacionValor = IdNManifestacionValor;
                    // Unlike the response and acuse methods, this removes the lowercase
                    // encoding="utf-8" text, and because Replace is case-sensitive, an "UTF-8"
                    // declaration stays in place.
                    objMVFiles.XMLRequest = xmlDoc.InnerXml.Replace("encoding=" + '"' + "utf-8" + '"', "");
                    objMVFilesDAL.UpdateXMLRequestByIdNManifestacionValor(objMVFiles);
                }
                else
                {
                    objMVFiles.IdNManifestacionValor = IdNManifestacionValor;
                    objMVFiles.XMLRequest = xmlDoc.InnerXml.Replace("encoding=" + '"' + "utf-8" + '"', "");
                    objMVFilesDAL.InsertMVFiles(objMVFiles);
                }

                SettingsBLL objSettingsBLL = new SettingsBLL(li);
                AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
                NManifestacionValorBLL objNManifestacionValorBLL = new NManifestacionValorBLL(li);

                System.Collections.Generic.IList<int> pedimentos = new List<int>();
                Settings setting = new Settings();
                Boolean isXMLGenerated = false;
                pedimentos = objNManifestacionValorBLL.getMOVRelatedPedimentos(IdNManifestacionValor);
                setting = objSettingsBLL.SelectConfigMOVXML(li.IdCompany);
                isXMLGenerated = setting.GenerateMOVXML;

                if (isXMLGenerated)
                {
                    AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);

                    byte[] byteFile = System.Text.Encoding.UTF8.GetBytes(objMVFiles.XMLRequest);
                    // The request attachments use the MOVXMLRequest type; passing false to
                    // GenerateXMLMOVFileName selects the matching prefix and the "XMLRegistrarMOV"
                    // name part.
                    AttachmentType objAT = objAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder() { Key = "MOVXMLRequest" });
                    string fileName = GenerateXMLMOVFileName(false);

                    foreach (var item in pedimentos)
                    {
                        PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
                        Pedimento objPedimento = objPedimentoBLL.Select(item);
                        objAttachedFileBLL.AttachFile(DocumentGeneralType.Pedimento,
                            item,
                            objAT,
                            byteFile, Resources.SupplyTrack.MOVResponseFileStr,
                            fileName, "text/xml");
                    }
                }

            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }

        /// <summary>
        /// Recibe el XML de la respuesta de la última actualiazción del MOV
        /// </summary>
        /// <param name="IdNManifestacionValor"></param>
        /// <param name="xmlDoc"></param>
        public void SetXMLAcuse(int IdNManifestacionValor, XmlDocument xmlDoc)
        {
            try
            {
                MVFiles objMVFiles = new MVFiles();

                // Upserts only the XMLAcuse column; no attachment is created for the acuse.
                if (NManifestacionHasFiles(IdNManifestacionValor))
                {
                    objMVFiles.IdNManifestacionValor = IdNManifestacionValor;
                    objMVFiles.XMLAcuse = xmlDoc.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
                    objMVFilesDAL.UpdateXMLAcuseByIdNManifestacionValor(objMVFiles);
                }
                else
                {
                    objMVFiles.IdNManifestacionValor = IdNManifestacionValor;
                    objMVFiles.XMLAcuse = xmlDoc.InnerXml.Replace("encoding=" + '"' + "UTF-8" + '"', "");
                    objMVFilesDAL.InsertMVFiles(objMVFiles);
                }
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, li);
            }
        }

        /// <summary>
        /// Genera el nombre del archivo xml de respuesta o acuse de un registro de MOV
        /// </summary>
        /// <param name="IsResponseFile"></param>
        /// <returns></returns>
        public string GenerateXMLMOVFileName(bool IsResponseFile)
        {
            string fileName = string.Empty;

            // true selects the response name part and false selects the request ("Registrar") name
            // part.
            string strResponseOrAckFileName = IsResponseFile ? "XMLRespuestaMOV" : "XMLRegistrarMOV";

            AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);
            // The prefix is looked up from the attachment type with the same key used when
            // attaching, so names match their attachment type.
            string fileNamePrefix = IsResponseFile ?
                objAttachmentTypeBLL.GetPrefixByKey("MOVXMLResponse") : objAttachmentTypeBLL.GetPrefixByKey("MOVXMLRequest");

            // Produces <prefix>_XMLRespuestaMOV_yyyyMMdd_HHmmss.xml in local time; the resolution
            // is seconds, so two calls within the same second return the same name.
            fileName = fileNamePrefix + "_" + strResponseOrAckFileName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";

            return fileName;
        }

        #endregion Métodos

    }
}
