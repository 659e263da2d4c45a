/*
 * Handles a popup where the user uploads an Excel file of release details and picks an option from
 * a radio list. On upload, the file is saved in the TempLoadReleaseDetails Excel folder. A startup
 * script then posts the saved path and the chosen option back to the opener window and closes the
 * popup. A missing file, or one whose extension is not xls, sets the error label instead. A link
 * streams the configured layout template as a download.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_LoadReleaseFromFile : SupplyTrackPage
    {
        protected HtmlTable tableLoadLayout;
        protected FileUpload FileUploadExcel;
        protected RequiredFieldValidator rfvFileUploadExcel;
        protected Button BtnUploadFile;
        protected Label lblMessageFileExtension;
        protected LinkButton lnkLayout;
        protected RadioButtonList RadioButtonListOption;
        protected Label lblErrors;

        #region "Events"

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void BtnUploadFile_Click(object sender, EventArgs e)
        {
            // Any exception is rethrown as a plain Exception that carries only the original
            // message, so callers do not see the original exception type or stack trace.
            try
            {
                string strArchivo = string.Empty;
                if (IsPosibleLoadFile())
                {
                    // GetFileName strips any client-side directory from the posted name, so the
                    // file is saved directly in the Excel_Files folder under its own name.
                    strArchivo = MapPath("~/SSIS/TempLoadReleaseDetails/Excel_Files/" + System.IO.Path.GetFileName(FileUploadExcel.PostedFile.FileName));

                    string strNombreArchivo = strArchivo.Substring(strArchivo.LastIndexOf("/"));
                    strNombreArchivo = strNombreArchivo.Remove(0, 1);

                    if (!InvalidFileExtension(strNombreArchivo))
                    {
                        FileUploadExcel.PostedFile.SaveAs(strArchivo);
                        // Backslashes become '%', and the path is joined to the selected option
                        // with '|'. The result is encoded and sent as the argument of a
                        // 'RecoverFile' postback on the opener.
                        strArchivo = strArchivo.Replace("\\", "%");
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "javascript:window.opener.__doPostBack('RecoverFile','" + HttpUtility.JavaScriptStringEncode(strArchivo + "|" + RadioButtonListOption.SelectedValue) + "');window.close();", true);
                    }
                    else
                    {
                        lblErrors.Text = Resources.Errors.OnlyExcelFilesXLS;
                    }
                }
                else
                {
                    lblErrors.Text = Resources.Errors.SelectFile;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        #endregion

        #region "Methods"

        protected bool IsPosibleLoadFile()
        {
            bool bResultado = true;

            if (!FileUploadExcel.HasFile)
            {
                bResultado = false;
            }
            return bResultado;
        }

        /// <summary>
        /// Returns true when the text after the last dot, lowercased, is anything but "xls". For
        /// example, "Data.Release.XLS" gives "xls" and so false, while "book.xlsx" or a name with
        /// no dot gives true.
        /// </summary>
        protected bool InvalidFileExtension(string strNombreArchivo)
        {
            bool bResultado = true;

            string[] strExtArchivo = strNombreArchivo.Split('.');

            string strExtLowerCase = strExtArchivo[strExtArchivo.Length - 1].ToLower();

            if (strExtLowerCase == "xls")
            {
                bResultado = false;
            }

            return bResultado;
        }

        protected void lnkLayout_OnClick(object sender, EventArgs e)
        {
            // A missing ReleaseDetailLayout setting makes ToString throw. The same name is used
            // for the file under the Layout folder and for the download name.
            string strLayoutFileName = System.Configuration.ConfigurationSettings.AppSettings["ReleaseDetailLayout"].ToString();

            string strLayoutFile = Server.MapPath("~/SSIS/TempLoadReleaseDetails/Layout/" + strLayoutFileName);

            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + strLayoutFileName);
            Response.ContentType = "application/ms_excel";

            Response.TransmitFile(strLayoutFile);

            // End stops the page after the file is sent, so no page markup follows the file bytes.
            Response.End();
        }
        #endregion
    }
}
