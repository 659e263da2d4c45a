/*
 * Writes one customs data export to a new folder on local disk and returns the folder's name.
 * SaveXMLInFolder gives each of 76 fixed positions its own file name. Position 0 becomes a
 * one-line header built from the first Pedimento, and positions 1 to 75 are the caller's
 * XmlDocuments, passed through Beautify and prefixed with an XML declaration. RemoveDecimals is a
 * standalone helper that trims trailing zeros and a bare decimal point from a decimal's text. The
 * SelectRegister methods each create a new EspejoCASADAL and return its list for one table. The
 * DAL is not kept between calls, so those methods share no state.
 */
#region Using

using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using Brimelor.DAL.BaseObjects;
using Microsoft.ApplicationBlocks.Data;
using Brimelor.BLL.BaseObjects;
using Brimelor.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DAL.ImportationsPath;
using SupplyTrack.DAL.Accounting;
using SupplyTrack.BLL.Accounting;
using SupplyTrack.Objects.Accounting;
using CrystalDecisions.CrystalReports.Engine;
using Brimelor.Shared;
using System.Net.Mail;
using SupplyTrack.Objects.EspejoCASA;
using SupplyTrack.DAL;
using System.Text;
#endregion
namespace SupplyTrack.BLL
{
    public partial class EspejoCASABLL : GenericBLL<SAAIO_PEDIME, EspejoCASADAL, int, SAAIO_PEDIME>
    {
        /// <summary>
        /// Builds the export folder and writes all 76 files in a single pass, then returns only the
        /// generated folder name, not the full path. ArrDocuments must hold at least 76 entries
        /// because index 75 is read, but its entry at index 0 is never used. lstIdPrepedimentos
        /// supplies the Patente and Aduanas values for the header file, and only its first element
        /// is used.
        /// </summary>
        public string SaveXMLInFolder(XmlDocument[] ArrDocuments, IList<Pedimento> lstIdPrepedimentos)
        {
            // The folder path is made by plain string concatenation, so the base path has to end
            // with a separator for the generated name to become a subfolder.
            string basePath = "C:\\Espejo\\";
            LoginInfo lstLoginAux = LoginInfo.CurrentLoginInfo;
            // A second BLL instance is created for the current login only to get the folder name
            // used for this export.
            EspejoCASABLL bllESPO = new EspejoCASABLL(lstLoginAux);
            String ESPOFolderName = bllESPO.GenerateNameForEspejoCASAFile();
            // Records every file name created during this call, so that a repeated name gets a
            // numbered suffix instead of overwriting the earlier file.
            IList<string> fileNames = new List<string>();
            String NewPath = basePath + ESPOFolderName.Trim();
            // If the folder already exists it is reused, and File.Create below overwrites any file
            // in it that has the same name.
            if (!Directory.Exists(NewPath))
            {
                Directory.CreateDirectory(NewPath);
            }

            // The bound is inclusive, so there are 76 iterations (0 to 75), one for each case of
            // the switch. A shorter ArrDocuments throws IndexOutOfRangeException when it reaches
            // the first missing index.
            for (int i = 0; i <= 75; i++)
            {

                // For i == 0 this empty document is never written, because the header file body is
                // built separately in the else branch further down.
                XmlDocument doc = new XmlDocument();
                if (i > 0)
                {
                    doc = ArrDocuments[i];
                }
                BinaryFile documentStream = new BinaryFile();
                // Maps each position to its file name, so the caller must fill ArrDocuments in
                // this same order. For example, ArrDocuments[14] is written as SAAIO_FACTUR.xml
                // and ArrDocuments[20] as SAAIO_PEDIME.xml. Every value from 0 to 75 has a case,
                // so FileName is always set before the file is created.
                switch (i)
                {
                    case 0:
                        documentStream.FileName = "espejo.nfo";
                        break;
                    case 1:
                        documentStream.FileName = "CTRAC_CLIENT.xml";
                        break;
                    case 2:
                        documentStream.FileName = "CTRAC_DESTIN.xml";
                        break;
                    case 3:
                        documentStream.FileName = "CTRAC_PROVED.xml";
                        break;
                    case 4:
                        documentStream.FileName = "CTRAC_TRANSP.xml";
                        break;
                    case 5:
                        documentStream.FileName = "CTRAO_EMBAR2.xml";
                        break;
                    case 6:
                        documentStream.FileName = "CTRAO_FACGUI.xml";
                        break;
                    case 7:
                        documentStream.FileName = "CTRAO_LISREM.xml";
                        break;
                    case 8:
                        documentStream.FileName = "SAAIC_REPRES.xml";
                        break;
                    case 9:
                        documentStream.FileName = "SAAIO_CANDOS.xml";
                        break;
                    case 10:
                        documentStream.FileName = "SAAIO_CONTEN.xml";
                        break;
                    case 11:
                        documentStream.FileName = "SAAIO_CONTFRA.xml";
                        break;
                    case 12:
                        documentStream.FileName = "SAAIO_CONTPED.xml";
                        break;
                    case 13:
                        documentStream.FileName = "SAAIO_DESCAR.xml";
                        break;
                    case 14:
                        documentStream.FileName = "SAAIO_FACTUR.xml";
                        break;
                    case 15:
                        documentStream.FileName = "SAAIO_FRACCI.xml";
                        break;
                    case 16:
                        documentStream.FileName = "SAAIO_GUIAS.xml";
                        break;
                    case 17:
                        documentStream.FileName = "SAAIO_IDEFRA.xml";
                        break;
                    case 18:
                        documentStream.FileName = "SAAIO_IDEPED.xml";
                        break;
                    case 19:
                        documentStream.FileName = "SAAIO_INCREM.xml";
                        break;
                    case 20:
                        documentStream.FileName = "SAAIO_PEDIME.xml";
                        break;
                    case 21:
                        documentStream.FileName = "SAAIO_PERMIS.xml";
                        break;
                    case 22:
                        documentStream.FileName = "SAAIO_PERPAR.xml";
                        break;
                    case 23:
                        documentStream.FileName = "SAAIO_FACPAR.xml";
                        break;
                    case 24:
                        documentStream.FileName = "SAAIO_PREVAL.xml";
                        break;
                    case 25:
                        documentStream.FileName = "SAAIO_TRANSP.xml";
                        break;
                    case 26:
                        documentStream.FileName = "SAAIO_COVE.xml";
                        break;
                    case 27:
                        documentStream.FileName = "SAAIO_COVESER.xml";
                        break;
                    case 28:
                        documentStream.FileName = "SAAIO_IDEPAR.xml";
                        break;
                    case 29:
                        documentStream.FileName = "CTRAC_CLISFIJ.xml";
                        break;
                    case 30:
                        documentStream.FileName = "CTRAO_GUILIS.xml";
                        break;
                    case 31:
                        documentStream.FileName = "CTRAO_RECOADU.xml";
                        break;
                    case 32:
                        documentStream.FileName = "PROFPO_DOCCER.xml";
                        break;
                    case 33:
                        documentStream.FileName = "PROFPO_FRACCI.xml";
                        break;
                    case 34:
                        documentStream.FileName = "PROFPO_REFER.xml";
                        break;
                    case 35:
                        documentStream.FileName = "PROFPO_TRANS.xml";
                        break;
                    case 36:
                        documentStream.FileName = "SAAIO_303FRA.xml";
                        break;
                    case 37:
                        documentStream.FileName = "SAAIO_303PRU.xml";
                        break;
                    case 38:
                        documentStream.FileName = "SAAIO_303TLC.xml";
                        break;
                    case 39:
                        documentStream.FileName = "SAAIO_AVIELECT.xml";
                        break;
                    case 40:
                        documentStream.FileName = "SAAIO_CLIENT.xml";
                        break;
                    case 41:
                        documentStream.FileName = "SAAIO_COMPEN.xml";
                        break;
                    case 42:
                        documentStream.FileName = "SAAIO_CONTREC.xml";
                        break;
                    case 43:
                        documentStream.FileName = "SAAIO_COVEAD.xml";
                        break;
                    case 44:
                        documentStream.FileName = "SAAIO_COVESER3.xml";
                        break;
                    case 45:
                        documentStream.FileName = "SAAIO_COVETAP.xml";
                        break;
                    case 46:
                        documentStream.FileName = "SAAIO_CTAGAR.xml";
                        break;
                    case 47:
                        documentStream.FileName = "SAAIO_DESTIN.xml";
                        break;
                    case 48:
                        documentStream.FileName = "SAAIO_DESTIN2.xml";
                        break;
                    case 49:
                        documentStream.FileName = "SAAIO_DOCPAGO.xml";
                        break;
                    case 50:
                        documentStream.FileName = "SAAIO_FACCAPT.xml";
                        break;
                    case 51:
                        documentStream.FileName = "SAAIO_FACCAR.xml";
                        break;
                    case 52:
                        documentStream.FileName = "SAAIO_FACCON.xml";
                        break;
                    case 53:
                        documentStream.FileName = "SAAIO_FACPAR3.xml";
                        break;
                    case 54:
                        documentStream.FileName = "SAAIO_FACTUR3.xml";
                        break;
                    case 55:
                        documentStream.FileName = "SAAIO_FEA.xml";
                        break;
                    case 56:
                        documentStream.FileName = "SAAIO_FRACAMZ2.xml";
                        break;
                    case 57:
                        documentStream.FileName = "SAAIO_MONPED.xml";
                        break;
                    case 58:
                        documentStream.FileName = "SAAIO_NOINCR.xml";
                        break;
                    case 59:
                        documentStream.FileName = "SAAIO_PA2CONT.xml";
                        break;
                    case 60:
                        documentStream.FileName = "SAAIO_PA2MER.xml";
                        break;
                    case 61:
                        documentStream.FileName = "SAAIO_PA2REF.xml";
                        break;
                    case 62:
                        documentStream.FileName = "SAAIO_PARCONS.xml";
                        break;
                    case 63:
                        documentStream.FileName = "SAAIO_PARTID.xml";
                        break;
                    case 64:
                        documentStream.FileName = "SAAIO_PEDIME2.xml";
                        break;
                    case 65:
                        documentStream.FileName = "SAAIO_PROVED.xml";
                        break;
                    case 66:
                        documentStream.FileName = "SAAIO_RECTI.xml";
                        break;
                    case 67:
                        documentStream.FileName = "SAAIO_REGVAL.xml";
                        break;
                    case 68:
                        documentStream.FileName = "SAAIO_VEHFRA.xml";
                        break;
                    case 69:
                        documentStream.FileName = "SAGARO_ANALAB.xml";
                        break;
                    case 70:
                        documentStream.FileName = "SAGARO_LOTES.xml";
                        break;
                    case 71:
                        documentStream.FileName = "SAGARO_MERCA.xml";
                        break;
                    case 72:
                        documentStream.FileName = "SAGARO_MUESTRA.xml";
                        break;
                    case 73:
                        documentStream.FileName = "SAGARO_REFER.xml";
                        break;
                    case 74:
                        documentStream.FileName = "SAGARO_SOLANA.xml";
                        break;
                    case 75:
                        documentStream.FileName = "SAGARO_TRANSP.xml";
                        break;



                }

                FileStream fileStream;
                // The first time a name is seen, it is recorded and the file is created under that
                // exact name.
                if (!fileNames.Contains(documentStream.FileName))
                {
                    fileNames.Add(documentStream.FileName);
                    fileStream = File.Create(NewPath + "/" + documentStream.FileName);
                }
                else
                {
                    // Index [0] of this split is taken as the base name and index [1] as the
                    // extension, split at the dots.
                    string[] partsWithoutExtension = documentStream.FileName.Split('.');
                    // Splitting on '(' removes a "(n)" suffix the name may already have, so the
                    // count below is based on the bare base name.
                    string[] auxFileName = partsWithoutExtension[0].Split('(');
                    List<string> lstFileNames = new List<string>();
                    // Counts the recorded names that start with the base name. A match is by
                    // prefix, so any earlier name that begins with the same text is counted as
                    // well.
                    foreach (var FileName in fileNames)
                    {
                        if (FileName.StartsWith(auxFileName[0]))
                        {
                            lstFileNames.Add(FileName);
                        }
                    }

                    // The suffix is that count plus one. For example, if "X.xml" was recorded once
                    // before, the count is 1 and the new name is "X(2).xml". The same text is
                    // recorded here and used to create the file on the next line.
                    fileNames.Add(auxFileName[0] + "(" + (lstFileNames.Count + 1) + ")." + partsWithoutExtension[1]);
                    fileStream = File.Create(NewPath + "/" + auxFileName[0] + "(" + (lstFileNames.Count + 1) + ")." + partsWithoutExtension[1]);
                }


                // Beautify omits the declaration, so a UTF-8 declaration followed by CRLF is added
                // in front of every XML file body.
                string docEncoding = "<?xml version=" + '"' + "1.0" + '"' + " encoding=" + '"' + "UTF-8" + '"' + "?>\r\n";
                string xml = "";
                if (i > 0)
                {
                    // Indents the document with two spaces and CRLF line breaks, so the file is
                    // readable instead of being on one line.
                    var str = Beautify(doc);
                    xml = docEncoding + str;
                }
                else
                {
                    // Builds the body of the header file (position 0) from the Pedimento list
                    // instead of from an XmlDocument.
                    string Aduanas = "";
                    string AduanaP = "";
                    string Patente = "";
                    bool First = true;
                    // Only the first element sets the three values; the loop still runs over the
                    // rest of the list without changing anything. If the list is empty, all three
                    // stay "" and the header becomes "espejo;1;/\r\n".
                    foreach (Pedimento PediAux in lstIdPrepedimentos)
                    {
                        if (First)
                        {
                            Aduanas = PediAux.Aduanas;
                            AduanaP = PediAux.AduanaP;
                            Patente = PediAux.Patente;
                            First = false;
                        }
                    }
                    // A non-empty AduanaP replaces Aduanas. For example, Aduanas "240" with
                    // AduanaP "" writes "240", but with AduanaP "470" it writes "470".
                    if (!string.IsNullOrEmpty(AduanaP))
                        Aduanas = AduanaP;

                    // Single header line in the form espejo;1;Patente/Aduana. For example, Patente
                    // "1234" and Aduanas "240" give "espejo;1;1234/240" followed by CRLF.
                    xml = "espejo;1;" + Patente + "/" + Aduanas + "\r\n";
                }
                // Encoding.UTF8.GetBytes never writes the byte-order mark, so every file is UTF-8
                // without a BOM, which matches the declaration added above.
                Encoding utf8WithoutBom = System.Text.Encoding.UTF8;
                Byte[] info = utf8WithoutBom.GetBytes(xml);
                // Bytes are written one at a time. The FileStream buffers them, and the Flush and
                // Close that follow write them to disk.
                foreach (Byte item in info)
                {
                    fileStream.WriteByte(item);
                }
                
               // Each file is flushed and closed in the same iteration that creates it, so no file
               // handle is still open when the next file is created or when the method returns.
               fileStream.Flush();
               fileStream.Close();
            }

            // Callers get the folder name without the base path, so to find the files they have to
            // join it to the same base path themselves.
            return ESPOFolderName;
        }

        /// <summary>
        /// Returns the decimal's text without trailing zeros, and without the decimal point when no
        /// digits remain after it. It scans from the last character toward the front and stops at
        /// the first significant character.
        /// </summary>
        public string RemoveDecimals(decimal Numero)
        {
            // The text comes from ToString with the current culture, and only '.' is treated as
            // the decimal separator in the loop below.
            string value = Numero.ToString();
            var arrayOfChars = value.ToCharArray();
            string newValue = value;

            // The loop stops at i > 0, so the first character is never checked. A value with no
            // '.', such as "100", is left as it is because every '0' is skipped and nothing cuts
            // the string.
            for (int i = arrayOfChars.Length - 1; i > 0; i--)
            {
                string aux = arrayOfChars[i].ToString();
                int aux2 = -1;
                int.TryParse(aux, out aux2); //For each character, check if it's a number or not
                // When TryParse fails or reads '0', aux2 becomes 0. So only the digits 1 to 9 end
                // the scan, and the string is kept up to and including that digit. For example,
                // "12.500" skips both '0' characters, stops at '5', and returns "12.5".
                if (aux2 > 0)
                {
                    int auxCurrent = i + 1;
                    newValue = value.Substring(0, auxCurrent);
                    break;
                }
                else
                {
                    // When a '.' is reached with only zeros after it, the point is dropped as
                    // well. For example, "12.000" returns "12".
                    if (arrayOfChars[i] == '.')
                    {
                        newValue = value.Substring(0, i);
                        break;
                    }
                }

            }
            return newValue;
        }
        /// <summary>
        /// Writes the document through an XmlWriter with two-space indentation and CRLF line
        /// breaks, and leaves out the XML declaration. SaveXMLInFolder adds the declaration back
        /// itself.
        /// </summary>
        public string Beautify(XmlDocument doc)
        {
            var settings = new XmlWriterSettings
            {
                Indent = true,
                IndentChars = "  ",
                NewLineChars = "\r\n",
                NewLineHandling = NewLineHandling.Replace,
                OmitXmlDeclaration = true

            };
            // UTF8StringWriter collects the written text in memory, and its ToString result is the
            // string returned to the caller.
            using (var stringWriter = new UTF8StringWriter())
            {
                using (var writer = XmlWriter.Create(stringWriter, settings))
                {
                    // The inner using disposes the XmlWriter before the return, which flushes all
                    // output into the string writer. Reading the writer inside that block could
                    // give incomplete XML.
                    doc.Save(writer);
                }
                return stringWriter.ToString();
            }
        }
        /// <summary>
        /// Like the other SelectRegister methods below, this creates a new EspejoCASADAL for each
        /// call and returns the DAL's list unchanged. No DAL instance or result is cached between
        /// calls.
        /// </summary>
        public IList<CTRAC_CLIENT> SelectRegisterCTRAC_CLIENT(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAC_CLIENT(IdPrepedimento);
        }
        public IList<CTRAC_CLISFIJ> SelectRegisterCTRAC_CLISFIJ(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAC_CLISFIJ(IdPrepedimento);
        }
        public IList<CTRAC_DESTIN> SelectRegisterCTRAC_DESTIN(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAC_DESTIN(IdPrepedimento);
        }
        public IList<CTRAC_PROVED> SelectRegisterCTRAC_PROVED(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAC_PROVED(IdPrepedimento);
        }
        public IList<CTRAC_TRANSP> SelectRegisterCTRAC_TRANSP(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAC_TRANSP(IdPrepedimento);
        }
        public IList<CTRAO_EMBAR2> SelectRegisterCTRAO_EMBAR2(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAO_EMBAR2(IdPrepedimento);
        }
        public IList<CTRAO_FACGUI> SelectRegisterCTRAO_FACGUI(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAO_FACGUI(IdPrepedimento);
        }
        public IList<CTRAO_GUILIS> SelectRegisterCTRAO_GUILIS(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAO_GUILIS(IdPrepedimento);
        }
        public IList<CTRAO_LISREM> SelectRegisterCTRAO_LISREM(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAO_LISREM(IdPrepedimento);
        }
        public IList<CTRAO_RECOADU> SelectRegisterCTRAO_RECOADU(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterCTRAO_RECOADU(IdPrepedimento);
        }
        public IList<PROFPO_DOCCER> SelectRegisterPROFPO_DOCCER(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterPROFPO_DOCCER(IdPrepedimento);
        }
        public IList<PROFPO_FRACCI> SelectRegisterPROFPO_FRACCI(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterPROFPO_FRACCI(IdPrepedimento);
        }
        public IList<PROFPO_REFER> SelectRegisterPROFPO_REFER(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterPROFPO_REFER(IdPrepedimento);
        }
        public IList<PROFPO_TRANS> SelectRegisterPROFPO_TRANS(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterPROFPO_TRANS(IdPrepedimento);
        }
        public IList<SAAIC_REPRES> SelectRegisterSAAIC_REPRES(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIC_REPRES(IdPrepedimento);
        }
        public IList<SAAIO_303FRA> SelectRegisterSAAIO_303FRA(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_303FRA(IdPrepedimento);
        }
        public IList<SAAIO_303PRU> SelectRegisterSAAIO_303PRU(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_303PRU(IdPrepedimento);
        }
        public IList<SAAIO_303TLC> SelectRegisterSAAIO_303TLC(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_303TLC(IdPrepedimento);
        }
        public IList<SAAIO_AVIELECT> SelectRegisterSAAIO_AVIELECT(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_AVIELECT(IdPrepedimento);
        }
        public IList<SAAIO_CANDOS> SelectRegisterSAAIO_CANDOS(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_CANDOS(IdPrepedimento);
        }
        public IList<SAAIO_CLIENT> SelectRegisterSAAIO_CLIENT(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_CLIENT(IdPrepedimento);
        }
        public IList<SAAIO_COMPEN> SelectRegisterSAAIO_COMPEN(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_COMPEN(IdPrepedimento);
        }
        public IList<SAAIO_CONTEN> SelectRegisterSAAIO_CONTEN(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_CONTEN(IdPrepedimento);
        }
        public IList<SAAIO_CONTFRA> SelectRegisterSAAIO_CONTFRA(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_CONTFRA(IdPrepedimento);
        }
        public IList<SAAIO_CONTPED> SelectRegisterSAAIO_CONTPED(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_CONTPED(IdPrepedimento);
        }
        public IList<SAAIO_CONTREC> SelectRegisterSAAIO_CONTREC(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_CONTREC(IdPrepedimento);
        }
        /// <summary>
        /// Takes an invoice object instead of a prepedimento id, so the caller has to get the
        /// SAAIO_FACTUR rows first, for example through SelectRegisterSAAIO_FACTUR. The COVESER,
        /// FACPAR and IDEPAR queries follow the same pattern.
        /// </summary>
        public IList<SAAIO_COVE> SelectRegisterSAAIO_COVE(SAAIO_FACTUR ObjSAAIO_FACTUR)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_COVE(ObjSAAIO_FACTUR);
        }
        public IList<SAAIO_COVEAD> SelectRegisterSAAIO_COVEAD(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_COVEAD(IdPrepedimento);
        }
        /// <summary>
        /// Takes the invoice object and passes it to the DAL unchanged.
        /// </summary>
        public IList<SAAIO_COVESER> SelectRegisterSAAIO_COVESER(SAAIO_FACTUR ObjSAAIO_FACTUR)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_COVESER(ObjSAAIO_FACTUR);
        }
        public IList<SAAIO_COVESER3> SelectRegisterSAAIO_COVESER3(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_COVESER3(IdPrepedimento);
        }
        public IList<SAAIO_COVETAP> SelectRegisterSAAIO_COVETAP(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_COVETAP(IdPrepedimento);
        }
        public IList<SAAIO_CTAGAR> SelectRegisterSAAIO_CTAGAR(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_CTAGAR(IdPrepedimento);
        }
        public IList<SAAIO_DESCAR> SelectRegisterSAAIO_DESCAR(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_DESCAR(IdPrepedimento);
        }
        public IList<SAAIO_DESTIN> SelectRegisterSAAIO_DESTIN(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_DESTIN(IdPrepedimento);
        }
        public IList<SAAIO_DESTIN2> SelectRegisterSAAIO_DESTIN2(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_DESTIN2(IdPrepedimento);
        }
        public IList<SAAIO_DOCPAGO> SelectRegisterSAAIO_DOCPAGO(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_DOCPAGO(IdPrepedimento);
        }
        public IList<SAAIO_FACCAPT> SelectRegisterSAAIO_FACCAPT(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FACCAPT(IdPrepedimento);
        }
        public IList<SAAIO_FACCAR> SelectRegisterSAAIO_FACCAR(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FACCAR(IdPrepedimento);
        }
        public IList<SAAIO_FACCON> SelectRegisterSAAIO_FACCON(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FACCON(IdPrepedimento);
        }
        /// <summary>
        /// Like SelectRegisterSAAIO_COVE, this is keyed by a SAAIO_FACTUR object rather than by an
        /// int id.
        /// </summary>
        public IList<SAAIO_FACPAR> SelectRegisterSAAIO_FACPAR(SAAIO_FACTUR ObjSAAIO_FACTUR)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FACPAR(ObjSAAIO_FACTUR);
        }
        public IList<SAAIO_FACPAR3> SelectRegisterSAAIO_FACPAR3(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FACPAR3(IdPrepedimento);
        }
       /// <summary>
       /// Its results are the invoice objects that the COVE, COVESER, FACPAR and IDEPAR queries
       /// take as input.
       /// </summary>
       public IList<SAAIO_FACTUR> SelectRegisterSAAIO_FACTUR(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FACTUR(IdPrepedimento);
        }
        public IList<SAAIO_FACTUR3> SelectRegisterSAAIO_FACTUR3(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FACTUR3(IdPrepedimento);
        }
        /// <summary>
        /// Takes a SAAIO_IDEPEDFinder object instead of an int, despite the parameter's name, and
        /// passes it to the DAL as it is.
        /// </summary>
        public IList<SAAIO_FEA> SelectRegisterSAAIO_FEA(SAAIO_IDEPEDFinder IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FEA(IdPrepedimento);
        }
        public IList<SAAIO_FRACAMZ2> SelectRegisterSAAIO_FRACAMZ2(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FRACAMZ2(IdPrepedimento);
        }
        public IList<SAAIO_FRACCI> SelectRegisterSAAIO_FRACCI(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_FRACCI(IdPrepedimento);
        }
        public IList<SAAIO_GUIAS> SelectRegisterSAAIO_GUIAS(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_GUIAS(IdPrepedimento);
        }
        public IList<SAAIO_IDEFRA> SelectRegisterSAAIO_IDEFRA(int IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_IDEFRA(IdPrepedimento);
        }
        /// <summary>
        /// Keyed by a SAAIO_FACTUR object, like the other invoice-based queries.
        /// </summary>
        public IList<SAAIO_IDEPAR> SelectRegisterSAAIO_IDEPAR(SAAIO_FACTUR ObjSAAIO_FACTUR)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_IDEPAR(ObjSAAIO_FACTUR);
        }
        /// <summary>
        /// Takes a SAAIO_IDEPEDFinder, like SelectRegisterSAAIO_FEA, and returns the DAL's list
        /// without changing it.
        /// </summary>
        public IList<SAAIO_IDEPED> SelectRegisterSAAIO_IDEPED(SAAIO_IDEPEDFinder IdPrepedimento)
        {
            EspejoCASADAL EspejoDAL = new EspejoCASADAL();
            return EspejoDAL.SelectRegisterSAAIO_IDEPED(IdPrepedimento);
        }
    }
}
