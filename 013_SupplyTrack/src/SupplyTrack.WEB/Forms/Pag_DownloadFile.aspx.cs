using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;

using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.IO;
using System.Collections.Generic;
using BrimelorD.Logic;
using MELTEMEX.Binary;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web.Services;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DownloadFile : SupplyTrackPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string KindOfFile = string.Empty;
            KindOfFile = Request.QueryString["Tipo"];

            string GUIDFile = string.Empty;
            GUIDFile = Request.QueryString["GUID"];

            bool Data = false;
            if (Request.QueryString["ToDownloadPath"] == "True")
            {
                Data = true;
            }

            // Downloads happen only on the initial request, so a postback of this page writes
            // nothing.
            if (!IsPostBack)
            {
                // With no Tipo but a GUID, the stored binary is fetched by GUID and kept. The
                // EspejoSAAIM3 branch below deletes it instead.
                if (string.IsNullOrEmpty(KindOfFile) && !string.IsNullOrEmpty(GUIDFile))
                {
                    LoginInfo _loginInfo = getLoginInfo();
                    string GUID = Request.QueryString["GUID"];
                    BinaryFile archivobinario = new BinaryFile();
                    BinaryFileBLL Binariodata = new BinaryFileBLL(_loginInfo);
                    MemoryStream memoryStream = null;

                    archivobinario.FileGUID = GUID;
                    // DownloadData fills both the file record (name and type) and the stream
                    // through its ref parameters. memoryStream starts null and must be set by this
                    // call before ToArray.
                    Binariodata.DownloadData(ref archivobinario, ref memoryStream);

                    byte[] bytesInStream = memoryStream.ToArray();

                    // Clearing content and headers drops anything the page has already buffered,
                    // so the body holds only the file bytes.
                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Buffer = true;

                    // The name goes into a filename* value of the form UTF-8''name, where
                    // apostrophes act as delimiters. After percent-encoding, any apostrophe still
                    // present becomes %27, so O'Brien.pdf ends as O%27Brien.pdf.
                    string EncodeToName = System.Uri.EscapeDataString(archivobinario.FileName);
                    EncodeToName = EncodeToName.Replace("'", "%27");

                    Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                    Response.ContentType = archivobinario.FileType;
                    Response.AddHeader("Content-Length", bytesInStream.Length.ToString());
                    Response.BinaryWrite(bytesInStream);
                    // Flush sends the buffered bytes to the client before End stops the request.
                    Response.Flush();
                    Response.Clear();
                    // Response.End stops processing of this request, so the second test below is
                    // not reached after a download from this chain.
                    Response.End();
                }
                else if (KindOfFile == "DODA")
                {
                    // Convert.ToInt32 turns a missing Id into 0 and throws on non-numeric text.
                    int IdDODA = Convert.ToInt32(Request.QueryString["Id"]);
                    DODAFilesBLL DODABll = new DODAFilesBLL(getLoginInfo());
                    BinaryFileBLL binaryBLL = new BinaryFileBLL(getLoginInfo());
                    IList<DODAFiles> listFiles = new List<DODAFiles>();
                    DODAFiles dodaFile = new DODAFiles();
                    string StringXML = string.Empty;
                    string FileNameXML = string.Empty;
                    string RequestFile = Request.QueryString["IsRequestFile"];
                    dodaFile.IdDODA = IdDODA;
                    // Select receives a DODAFiles record with only IdDODA set, which acts as the
                    // filter.
                    listFiles = DODABll.Select(dodaFile);
                    foreach (DODAFiles file in listFiles)
                    {
                        // IsRequestFile equal to "True" serves the request XML. Any other value,
                        // or none, serves the response XML, and the flag passed to
                        // GenerateXMLDODAFileName matches that choice.
                        if (RequestFile == "True")
                        {
                            FileNameXML = DODABll.GenerateXMLDODAFileName(false);
                            StringXML = file.XMLRequest;
                        }
                        else
                        {
                            FileNameXML = DODABll.GenerateXMLDODAFileName(true);
                            StringXML = file.XMLResponse;
                        }

                        // Encoding.Default is the server's default code page, so Content-Length
                        // counts bytes in that encoding.
                        byte[] fileSent = System.Text.Encoding.Default.GetBytes(StringXML);
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.Buffer = true;
                        string EncodeToName = System.Uri.EscapeDataString(FileNameXML);
                        EncodeToName = EncodeToName.Replace("'", "%27");
                        Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                        Response.ContentType = "text/xml";
                        Response.AddHeader("Content-Length", fileSent.Length.ToString());
                        Response.BinaryWrite(fileSent);
                        Response.Flush();
                        Response.Clear();
                        // Because End runs inside the loop, only the first file is sent. With no
                        // files the loop writes nothing, and control falls through to the second
                        // test below.
                        Response.End();
                    }

                }
                else if (KindOfFile != null && KindOfFile.StartsWith("ValueManifest"))
                {
                    int id = Convert.ToInt32(Request.QueryString["Id"]);
                    MVFiles ManifestFile = new MVFilesBLL(SupplyTrackPage.getLoginInfo()).SelectMVFilesByIdNManifestacionValor(id);
                    string StringXML = string.Empty;
                    string FileNameXML = string.Empty;
                    // The text after the "ValueManifest" prefix picks the XML, so Tipo
                    // "ValueManifestAcuse" gives "Acuse".
                    string KindOfManifestFile = KindOfFile.Substring("ValueManifest".Length);

                    switch (KindOfManifestFile)
                    {
                        case "Request": StringXML = ManifestFile.XMLRequest;
                            FileNameXML = "XMLRegistro_";
                            break;
                        case "Response": StringXML = ManifestFile.XMLResponse;
                            FileNameXML = "XMLRespuesta_";
                            break;
                        case "Acuse": StringXML = ManifestFile.XMLAcuse;
                            FileNameXML = "XMLAcuse_";
                            break;
                    }
                    // An unknown suffix or an empty stored XML leaves StringXML empty. No download
                    // is written here, and control reaches the second test below.
                    if (!string.IsNullOrEmpty(StringXML))
                    {
                        // The file name is the prefix, then the server's local time as
                        // yyyyMMdd_HHmmss, then ".xml".
                        FileNameXML = FileNameXML + System.DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
                        byte[] fileSent = System.Text.Encoding.Default.GetBytes(StringXML);
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.Buffer = true;
                        string EncodeToName = System.Uri.EscapeDataString(FileNameXML);
                        EncodeToName = EncodeToName.Replace("'", "%27");
                        Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                        Response.ContentType = "text/xml";
                        Response.AddHeader("Content-Length", fileSent.Length.ToString());
                        Response.BinaryWrite(fileSent);
                        Response.Flush();
                        Response.Clear();
                        Response.End();
                    }

                }
                else if (KindOfFile == "AcknowledgmentCOVE")
                {
                    int id = Convert.ToInt32(Request.QueryString["Id"]);
                    AcuseCOVEBLL generador = new AcuseCOVEBLL(getLoginInfo());
                    // The document bytes and the file name come from two separate calls on
                    // AcuseCOVEBLL for the same id.
                    byte[] bytesInStream = generador.GenerarAcuseCOVE(id);

                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Buffer = true;
                    // Unlike the XML branches, this name is not percent-encoded: only apostrophes
                    // are replaced, and HeaderEncoding is set to the default code page for the
                    // header bytes.
                    string EncodeToName = generador.GenerarNombreAcuseCOVE(id);
                    EncodeToName = EncodeToName.Replace("'", "%27");
                    Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                    Response.HeaderEncoding = System.Text.Encoding.Default;
                    Response.ContentType = "text/pdf; charset=utf-8";
                    Response.AddHeader("Content-Length", bytesInStream.Length.ToString());
                    Response.BinaryWrite(bytesInStream);
                    Response.Flush();
                    Response.Clear();
                    Response.End();
                }
                else if (KindOfFile == "DigitalXMLResponse")
                {
                    string result = string.Empty;
                    int id = Convert.ToInt32(Request.QueryString["Id"]);
                    SupplyTrack.BLL.DigitalizationFilesBLL DigitaliationBLL = new SupplyTrack.BLL.DigitalizationFilesBLL(SupplyTrackPage.getLoginInfo());
                    SupplyTrack.Objects.DigitalizationFiles file = new SupplyTrack.Objects.DigitalizationFiles();
                    string NameXml = DigitaliationBLL.GenerateXMLDigitalFileName(id);
                    // A null result writes nothing and lets control reach the second test. An
                    // empty string still sends an empty file.
                    result = DigitaliationBLL.SelectDigitalizationFilesXpedimento(id);

                    if (result != null)
                    {
                        byte[] bytesInStream = System.Text.Encoding.Default.GetBytes(result);
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.Buffer = true;
                        string EncodeToName = System.Uri.EscapeDataString(NameXml);
                        EncodeToName = EncodeToName.Replace("'", "%27");
                        Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                        Response.ContentType = "text/xml";
                        Response.AddHeader("Content-Length", bytesInStream.Length.ToString());
                        Response.BinaryWrite(bytesInStream);
                        Response.Flush();
                        Response.Clear();
                        Response.End();
                    }
                }
                else if (KindOfFile == "DigitalXMLRequest")
                {
                    string result = string.Empty;
                    int id = Convert.ToInt32(Request.QueryString["Id"]);
                    SupplyTrack.BLL.DigitalizationFilesBLL DigitaliationBLL = new SupplyTrack.BLL.DigitalizationFilesBLL(SupplyTrackPage.getLoginInfo());
                    SupplyTrack.Objects.DigitalizationFiles file = new SupplyTrack.Objects.DigitalizationFiles();
                    string NameXml = DigitaliationBLL.GenerateXMLDigitalFileNameRequest(id);
                    // Follows the same flow as DigitalXMLResponse, using the request-side file
                    // name and XML.
                    result = DigitaliationBLL.SelectDigitalizationFilesXpedimentoRequest(id);

                    if (result != null)
                    {
                        byte[] bytesInStream = System.Text.Encoding.Default.GetBytes(result);
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.Buffer = true;
                        string EncodeToName = System.Uri.EscapeDataString(NameXml);
                        EncodeToName = EncodeToName.Replace("'", "%27");
                        Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                        Response.ContentType = "text/xml";
                        Response.AddHeader("Content-Length", bytesInStream.Length.ToString());
                        Response.BinaryWrite(bytesInStream);
                        Response.Flush();
                        Response.Clear();
                        Response.End();
                    }
                }
                else if (KindOfFile == "AcuseDigitalizacion")
                {
                    int id = Convert.ToInt32(Request.QueryString["Id"]);
                    // Has the same response shape as AcknowledgmentCOVE: bytes and name come from
                    // two calls for the same id, and the name is written without percent-encoding.
                    AcuseDigitalizacionBLL generador = new AcuseDigitalizacionBLL(getLoginInfo());
                    byte[] bytesInStream = generador.GenerarAcuseDigitalizacion(id);

                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Buffer = true;
                    string EncodeToName = generador.GenerateNameAcuseDigitalizacion(id);
                    EncodeToName = EncodeToName.Replace("'", "%27");
                    Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                    Response.HeaderEncoding = System.Text.Encoding.Default;
                    Response.ContentType = "text/pdf; charset=utf-8";
                    Response.AddHeader("Content-Length", bytesInStream.Length.ToString());
                    Response.BinaryWrite(bytesInStream);
                    Response.Flush();
                    Response.Clear();
                    Response.End();
                }
                else if (KindOfFile == "DownloadCOVEInfo")
                {
                    int id = Convert.ToInt32(Request.QueryString["Id"]);
                    // Follows the same pattern with COVEInfoBLL, which supplies both the document
                    // bytes and its name for the id.
                    COVEInfoBLL info = new COVEInfoBLL(getLoginInfo());
                    byte[] bytesInStream = info.GenerarCOVEInfo(id);

                    Response.Clear();
                    Response.ClearContent();
                    Response.ClearHeaders();
                    Response.Buffer = true;
                    string EncodeToName = info.GenerateCOVEInfoName(id);
                    EncodeToName = EncodeToName.Replace("'", "%27");
                    Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                    Response.HeaderEncoding = System.Text.Encoding.Default;
                    Response.ContentType = "text/pdf; charset=utf-8";
                    Response.AddHeader("Content-Length", bytesInStream.Length.ToString());
                    Response.BinaryWrite(bytesInStream);
                    Response.Flush();
                    Response.Clear();
                    Response.End();
                    }
                else if (Data)
                {                                     
                    // Serves a file from the TempRecordKeeping folder under the application root
                    // and deletes it once sent.
                    string TempPath = HttpContext.Current.Server.MapPath("~//TempRecordKeeping//");
                    string FileName = Request.QueryString["FileName"];
                    // Path.GetFileName keeps only the last segment of FileName, so sub\report.xlsx
                    // resolves to report.xlsx directly inside the folder. FileName must be
                    // present, because Trim is called on it.
                    string Path = TempPath + System.IO.Path.GetFileName(FileName.Trim());

                    FileInfo fileInfo = new FileInfo(Path);

                    // If the file is missing, nothing is written and control continues to the
                    // second test below.
                    if (fileInfo.Exists)
                    {
                        Response.Clear();
                        // This branch writes a plain filename= value with the raw name, not the
                        // filename* form used by the other branches.
                        Response.AddHeader("Content-Disposition", "attachment; filename=" + fileInfo.Name);
                        Response.AddHeader("Content-Length", fileInfo.Length.ToString());
                        Response.ContentType = "application/octet-stream";
                        // WriteFile and Flush push the file to the client before the delete, so
                        // each temporary file can be downloaded once.
                        Response.WriteFile(Path);
                        Response.Flush();

                        if (File.Exists(Path))
                        {
                            File.Delete(Path);
                        }
                        Response.Clear();
                        Response.End();
                    }

                }

                // Reached only when no branch above ended the response, which includes requests
                // whose Tipo matched none of them.
                if (KindOfFile == "EspejoSAAIM3" && !string.IsNullOrEmpty(GUIDFile))
                {
                        LoginInfo _loginInfo = getLoginInfo();
                        string GUID = Request.QueryString["GUID"];
                        BinaryFile archivobinario = new BinaryFile();
                        BinaryFileBLL Binariodata = new BinaryFileBLL(_loginInfo);
                        MemoryStream memoryStream = null;

                        archivobinario.FileGUID = GUID;
                        Binariodata.DownloadData(ref archivobinario, ref memoryStream);
                        // The stored binary is deleted right after being read into memory, so a
                        // GUID serves one download; the bytes sent come from memoryStream.
                        Binariodata.DeleteBinaryFile(archivobinario);

                        byte[] bytesInStream = memoryStream.ToArray();

                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.Buffer = true;

                        string EncodeToName = System.Uri.EscapeDataString(archivobinario.FileName);
                        EncodeToName = EncodeToName.Replace("'", "%27");

                        Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                        Response.ContentType = archivobinario.FileType;
                        Response.AddHeader("Content-Length", bytesInStream.Length.ToString());
                        Response.BinaryWrite(bytesInStream);
                        Response.Flush();
                        Response.Clear();
                        Response.End();                    
                }
                else
                {                   
                    // The fallback uses Id as the IdFactura filter for COVEFilesBLL.Select.
                    int IdCOVE = Convert.ToInt32(Request.QueryString["Id"]);
                    COVEFilesBLL COVEBll = new COVEFilesBLL(getLoginInfo());
                    BinaryFileBLL binaryBLL = new BinaryFileBLL(getLoginInfo());
                    IList<COVEFiles> listFiles = new List<COVEFiles>();
                    COVEFiles coveFile = new COVEFiles();
                    string StringXML = string.Empty;
                    string FileNameXML = string.Empty;

                    coveFile.IdFactura = IdCOVE;
                    listFiles = COVEBll.Select(coveFile);

                    foreach (COVEFiles file in listFiles)
                    {
                        // A Tipo other than DownloadResponse or DownloadRequest leaves both
                        // strings empty. The first file is then sent as an empty XML body with an
                        // empty name.
                        if (KindOfFile == "DownloadResponse")
                        {
                            FileNameXML = COVEBll.GenerateXMLCOVEFileName(file.IdFactura, true);
                            StringXML = file.XMLResponse;
                        }
                        else if (KindOfFile == "DownloadRequest")
                        {
                            FileNameXML = COVEBll.GenerateXMLCOVEFileName(file.IdFactura, false);
                            StringXML = file.XMLSent;
                        }

                        byte[] fileSent = System.Text.Encoding.Default.GetBytes(StringXML);
                        Response.Clear();
                        Response.ClearContent();
                        Response.ClearHeaders();
                        Response.Buffer = true;
                        string EncodeToName = System.Uri.EscapeDataString(FileNameXML);
                        EncodeToName = EncodeToName.Replace("'", "%27");
                        Response.AppendHeader("Content-Disposition", "attachment; filename*=UTF-8''" + EncodeToName);
                        Response.ContentType = "text/xml";
                        Response.AddHeader("Content-Length", fileSent.Length.ToString());
                        Response.BinaryWrite(fileSent);
                        Response.Flush();
                        Response.Clear();
                        // As in the DODA branch, End inside the loop means only the first file is
                        // sent.
                        Response.End();
                    }

                }

            }

        }
     }
 }
