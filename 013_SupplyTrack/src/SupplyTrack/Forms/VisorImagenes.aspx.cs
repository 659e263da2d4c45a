/*
 * Sends a stored file to the browser as a download. On the first request, not a postback, it sets
 * the thread culture from the session and loads a record by the IdImagen query-string value. It
 * reads the record's Documento bytes as a zip archive and pulls out the entry named by the
 * record's Archivo value. It picks the content type from that name's extension and writes the
 * bytes to the response, then ends it. A SupplyTrackValidationException thrown along this path is
 * shown through the custError validator instead.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

namespace SupplyTrack.Forms
{
    /// <summary>
    /// The page has no markup-driven logic of its own; all work happens in Page_Load, and the file
    /// replaces the page output whenever one is found.
    /// </summary>
    public class VisorImagenes : SupplyTrackPage
    {

        /// <summary>
        /// Assigned only inside the non-postback branch, so on a postback this field stays null for
        /// that request's page instance.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        protected HtmlForm Form1;
        protected CustomValidator custError;
        protected ValidationSummary valError;
            
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // On a postback no file is sent and the page renders normally.
                if (!IsPostBack)
                {
                    // Session["culture"] must hold a culture name such as "es-MX"; a missing key
                    // makes ToString throw before the lookup runs.
                    System.Threading.Thread.CurrentThread.CurrentCulture =
                    System.Globalization.CultureInfo.CreateSpecificCulture(this.Session["culture"].ToString());
                    System.Threading.Thread.CurrentThread.CurrentUICulture =
                    System.Globalization.CultureInfo.CreateSpecificCulture(this.Session["culture"].ToString());
                    // The resource base name comes from the AppStrings app setting, and the
                    // resources are looked up in this page's own assembly.
                    LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                    //Aqui se carga el cursor o documento
                    String ConnectionString = Tools.ApplicationSettings.ConnectionString;
                    // Convert.ToInt32 turns a missing IdImagen into 0 and throws FormatException
                    // on non-numeric text; only the first table of the result is read.
                    DataTable ds = MELTEMEX.SupplyTrack.Clases.clsImagenes.Consultar(ConnectionString, Convert.ToInt32(Request.QueryString["IdImagen"])).Tables[0];

                    // With no matching row nothing is written and the page renders as usual.
                    if (ds.Rows.Count > 0)
                    {

                        DataRow drDoc = ds.Rows[0];
                        // A null or DBNull Documento also skips the download silently.
                        if (drDoc["Documento"] != null && drDoc["Documento"] != DBNull.Value)
                        {
                            byte[] Ordendocumento = (byte[])drDoc["Documento"];
                            // Archivo does three jobs: the download file name, the source of the
                            // extension, and the name of the entry read out of the zip.
                            String Ornacheadordocumento = ds.Rows[0]["Archivo"].ToString();

                            // GetExtension keeps the dot, so "informe.pdf" gives ".pdf", which
                            // ToUpper turns into ".PDF" for the switch; a name with no extension
                            // gives "" and falls to default.
                            string extension = Path.GetExtension(Ornacheadordocumento);

                            // Clearing content and headers first keeps anything already buffered
                            // from being sent ahead of the file bytes.
                            Response.Clear();
                            Response.ClearContent();
                            Response.ClearHeaders();
                            // Buffering holds all output until the Flush below, so the headers set
                            // here can still be changed by the switch.
                            Response.Buffer = true;
                            Response.AppendHeader("Content-Disposition", "attachment; filename=" + Ornacheadordocumento);
                            // This generic type stays in place for any extension the switch does
                            // not list.
                            Response.ContentType = "application/octet-stream";

                            switch (extension.ToUpper())
                            {
                                case ".PDF":
                                    Response.ContentType = "application/pdf";
                                    break;
                                    
                                case ".TIF":
                                    Response.ContentType = "image/tiff";
                                    // For TIFF files a second content-disposition header with the
                                    // fixed name archivo.tif is added next to the one set above.
                                    Response.AppendHeader("content-disposition", "attachment; filename=archivo.tif");
                                    break;

                                case ".JPG":
                                case ".JPEG":
                                case ".JPE":
                                case ".JFIF":
                                    Response.ContentType = "image/JPEG";
                                    break;

                                case ".GIF":
                                    Response.ContentType = "image/GIF";
                                    break;

                                case ".DOCM":
                                    Response.ContentType = "application/vnd.ms-word.document.macroEnabled.12";
                                    break;

                                case ".DOCX":
                                    Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                                    break;

                                case ".DOTM":
                                    Response.ContentType = "application/vnd.ms-word.template.macroEnabled.12";
                                    break;

                                case ".DOTX":
                                    Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.template";
                                    break;

                                case ".POTM":
                                    Response.ContentType = "application/vnd.ms-powerpoint.template.macroEnabled.12";
                                    break;

                                case ".POTX":
                                    Response.ContentType = "application/vnd.openxmlformats-officedocument.presentationml.template";
                                    break;

                                case ".PPAM":
                                    Response.ContentType = "application/vnd.ms-powerpoint.addin.macroEnabled.12";
                                    break;

                                case ".PPSM":
                                    Response.ContentType = "application/vnd.ms-powerpoint.slideshow.macroEnabled.12";
                                    break;

                                case ".PPSX":
                                    Response.ContentType = "application/vnd.openxmlformats-officedocument.presentationml.slideshow";
                                    break;

                                case ".PPTM":
                                    Response.ContentType = "application/vnd.ms-powerpoint.presentation.macroEnabled.12";
                                    break;

                                case ".PPTX":
                                    Response.ContentType = "application/vnd.openxmlformats-officedocument.presentationml.presentation";
                                    break;

                                case ".XLAM":
                                    Response.ContentType = "application/vnd.ms-excel.addin.macroEnabled.12";
                                    break;

                                case ".XLSB":
                                    Response.ContentType = "application/vnd.ms-excel.sheet.binary.macroEnabled.12";
                                    break;

                                case ".XLSM":
                                    Response.ContentType = "application/vnd.ms-excel.sheet.macroEnabled.12";
                                    break;

                                case ".XLSX":
                                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                                    break;

                                case ".XLTM":
                                    Response.ContentType = "application/vnd.ms-excel.template.macroEnabled.12";
                                    break;

                                case ".XLTX":
                                    Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.template";
                                    break;

                                // Unlisted extensions keep application/octet-stream.
                                default:
                                    break;
                            }

                            // The stored bytes are a zip archive, not the file itself; the file is
                            // decompressed here on each request.
                            MemoryStream msPrimary = new MemoryStream(Ordendocumento);
                            MemoryStream outputStream = new MemoryStream();

                            Ionic.Zip.ZipFile zipFile = Ionic.Zip.ZipFile.Read(msPrimary);
                            // The entry is found by the same Archivo name, so the archive must
                            // contain an entry with exactly that name.
                            Ionic.Zip.ZipEntry ze = zipFile[Ornacheadordocumento];
                            ze.Extract(outputStream);

                            // These are the decompressed bytes, so a 20480-byte entry yields a
                            // Content-Length of "20480" whatever the stored archive's size.
                            byte[] bytes = outputStream.ToArray();

                            Response.AddHeader("Content-Length", bytes.Length.ToString());
                            Response.BinaryWrite(bytes);

                            // Flush sends the buffered file. Response.End then stops page
                            // processing so no page markup is appended, and it does this by
                            // raising ThreadAbortException, which the catch below does not take.
                            Response.Flush();
                            Response.Clear();
                            Response.End();
                        }
                    }

                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                // The exception message is passed through getSupplyTrackErrorMessage, and setting
                // IsValid to false makes the validator report it on the rendered page.
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent is empty, so base.OnInit is the only step here with any effect.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
