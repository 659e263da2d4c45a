/*
 * Stores the request or response XML of a DODA record in its DODAFiles row and, when the company
 * settings enable it, also attaches that XML as a text/xml file to every pedimento that
 * getDODARelatedPedimentos returns for the DODA. Before storing, both generate methods strip the
 * literal encoding="utf-8" text from the document. GenerateXMLRequest inserts a row when none
 * exists for the IdDODA, or else overwrites the first row found and clears its response.
 * GenerateXMLResponse only updates rows that already exist, so it stores nothing until a request
 * has been saved. Attachment names come from GenerateXMLDODAFileName, which joins the attachment
 * type prefix with a timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using Brimelor.Shared.Enums;
using System.Xml;

namespace SupplyTrack.BLL
{
    public class DODAFilesBLL : GenericBLL<DODAFiles, DODAFilesDAL, int, DODAFiles>
    {

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="li">Login Info</param>
        public DODAFilesBLL(LoginInfo li) : base(li) { }
        #endregion

        #region General Methods

        /// <summary>
        /// Create/Update files of DODA Request and Response
        /// </summary>
        /// <param name="IdDODA">DODA ID</param>
        /// <param name="docRequest">XML Document</param>
        public void GenerateXMLRequest(int IdDODA, XmlDocument docRequest)
        {
            // The finder carries only IdDODA, so the lookup matches every DODAFiles row of that
            // DODA.
            DODAFilesDAL objDODAFilesDAL = new DODAFilesDAL();
            IList<DODAFiles> listDODAFiles = new List<DODAFiles>();
            DODAFiles objDODAFilesFinder = new DODAFiles();

            objDODAFilesFinder.IdDODA = IdDODA;
            listDODAFiles = objDODAFilesDAL.Select(objDODAFilesFinder);

            // With several matching rows only the first is overwritten; with none, a new row is
            // inserted.
            if (listDODAFiles.Count > 0)
            {
                //Update Request file
                objDODAFilesFinder.IdDODAFile = listDODAFiles[0].IdDODAFile;
                // Removing the text encoding="utf-8" turns <?xml version="1.0" encoding="utf-8"?>
                // into <?xml version="1.0" ?>; the match is case-sensitive, so a declaration
                // written as "UTF-8" is kept unchanged.
                objDODAFilesFinder.XMLRequest = docRequest.InnerXml.Replace("encoding=" + '"' + "utf-8" + '"', "");
                // Storing null for the response drops any answer that was saved against the
                // previous request.
                objDODAFilesFinder.XMLResponse = null;
                objDODAFilesDAL.Update(objDODAFilesFinder);
            }
            else
            {
                //Insert Request File
                objDODAFilesFinder.XMLRequest = docRequest.InnerXml.Replace("encoding=" + '"' + "utf-8" + '"', "");
                // On insert the finder holds only IdDODA and XMLRequest.
                objDODAFilesDAL.Insert(objDODAFilesFinder);
            }

            SettingsBLL objSettingsBLL = new SettingsBLL(li);
            AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
            DODABLL objDODABLL = new DODABLL(li);
            IList<int> listDODARP = new List<int>();

            Settings objSettings = new Settings();
            bool GenerateXML = false;

            // The setting is read per company from li.IdCompany. The DODAFiles row above is saved
            // whether or not GenerateDODAXML is set; the flag gates only the attachments.
            objSettings = objSettingsBLL.SelectConfigDODAXML(li.IdCompany);
            GenerateXML = objSettings.GenerateDODAXML;

            if (GenerateXML)
            {
                AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);

                //Attach XML file to all related pedimentos
                listDODARP = objDODABLL.getDODARelatedPedimentos(IdDODA);
                // The request bytes use the platform default encoding, while the response path
                // uses UTF-8.
                byte[] ByteFile = System.Text.Encoding.Default.GetBytes(objDODAFilesFinder.XMLRequest);
                AttachmentType objAttachmentType = objAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "DODAXMLRequest" });
                // The name is built once, so every pedimento receives the same file name and
                // timestamp.
                string DODAFileName = GenerateXMLDODAFileName(false);

                // Each related pedimento ID gets its own attachment with identical bytes; an empty
                // list attaches nothing.
                foreach (int item in listDODARP)
                {
                    PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
                    SupplyTrack.Objects.Pedimento objPedimentoFilter = objPedimentoBLL.Select(item);
                    objAttachedFileBLL.AttachFile(DocumentGeneralType.DODA, item,
                        objAttachmentType, ByteFile, Resources.SupplyTrack.DODARequestFileStr, DODAFileName, "text/xml");
                }
            }
        }

        /// <summary>
        /// Create/Update files of DODA Request and Response
        /// </summary>
        /// <param name="IdDODA">DODA ID</param>
        /// <param name="docResponse">XML Document</param>
        public void GenerateXMLResponse(int IdDODA, XmlDocument docResponse)
        {
            DODAFilesDAL objDODAFilesDAL = new DODAFilesDAL();
            IList<DODAFiles> listDODAFiles = new List<DODAFiles>();
            DODAFiles objDODAFilesFinder = new DODAFiles();

            objDODAFilesFinder.IdDODA = IdDODA;
            // Select returns every DODAFiles row for the IdDODA; the loop below updates each of
            // them.
            listDODAFiles = objDODAFilesDAL.Select(objDODAFilesFinder);

            // If there is no row (no request stored yet), the response is neither saved nor
            // attached.
            foreach(DODAFiles item in listDODAFiles)
            {
                //Update Response file
                item.XMLResponse = docResponse.InnerXml.Replace("encoding=" + '"' + "utf-8" + '"', "");
                objDODAFilesDAL.Update(item);

                SettingsBLL objSettingsBLL = new SettingsBLL(li);
                AttachedFileBLL objAttachedFileBLL = new AttachedFileBLL(li);
                DODABLL objDODABLL = new DODABLL(li);
                IList<int> listDODARP = new List<int>();

                Settings objSettings = new Settings();
                bool GenerateXML = false;

                // Related pedimentos and settings are read again for each row, so with two rows
                // every pedimento gets two response attachments.
                listDODARP = objDODABLL.getDODARelatedPedimentos(IdDODA);
                objSettings = objSettingsBLL.SelectConfigDODAXML(li.IdCompany);
                GenerateXML = objSettings.GenerateDODAXML;

                if (GenerateXML)
                {
                    AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);

                    //Attach XML file to all related pedimentos
                    byte[] ByteFile = System.Text.Encoding.UTF8.GetBytes(item.XMLResponse);
                    AttachmentType objAttachmentType = objAttachmentTypeBLL.SelectAttachmentTypeByKey(new AttachmentTypeFinder { Key = "DODAXMLResponse" });
                    // A new name is built per row, so rows handled in different seconds get
                    // different timestamps.
                    string DODAFileName = GenerateXMLDODAFileName(true);

                    foreach (int item2 in listDODARP)
                    {
                        PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
                        SupplyTrack.Objects.Pedimento objPedimentoFilter = objPedimentoBLL.Select(item2);
                        objAttachedFileBLL.AttachFile(DocumentGeneralType.DODA, item2,
                            objAttachmentType, ByteFile, Resources.SupplyTrack.DODAResponseFileStr, DODAFileName, "text/xml");
                    }
                }
            }
        }

        /// <summary>
        /// Generate XML file name according to its type (Internal or External file), Date and Time
        /// </summary>
        /// <param name="IsResponseFile"></param>
        /// <returns></returns>
        public string GenerateXMLDODAFileName(bool IsResponseFile)
        {
            string FileName = string.Empty;
            string NamePart1 = (IsResponseFile) ? "XMLRespuestaDODA" : "XMLRegistrarDODA";
            AttachmentTypeBLL objAttachmentTypeBLL = new AttachmentTypeBLL(li);

            // The prefix comes from the same attachment type keys ("DODAXMLResponse" /
            // "DODAXMLRequest") that the generate methods use to pick the attachment type.
            string Prefix = ((IsResponseFile) ? objAttachmentTypeBLL.GetPrefixByKey("DODAXMLResponse") : objAttachmentTypeBLL.GetPrefixByKey("DODAXMLRequest"));

            // The time is local and formatted to the second, for example
            // P_XMLRegistrarDODA_yyyyMMdd_HHmmss.xml for prefix P, so two names built in the same
            // second are equal. A null prefix concatenates as empty, which gives a name that
            // starts with "_".
            FileName = Prefix + "_" + NamePart1 + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
            return FileName;
        }

        /// <summary>
        /// Select DODA Files by IdDODA
        /// </summary>
        /// <param name="IdDODA"></param>
        /// <returns></returns>
        public IList<DODAFiles> SelectDODAFilesByIdDODA(int IdDODA)
        {
            // This DAL call runs its own query by IdDODA and is separate from the finder-based
            // Select used above.
            DODAFilesDAL objDODAFilesDAL = new DODAFilesDAL();
            return objDODAFilesDAL.SelectDODAFilesByIdDODA(IdDODA);
        }

        #endregion
    }
}
