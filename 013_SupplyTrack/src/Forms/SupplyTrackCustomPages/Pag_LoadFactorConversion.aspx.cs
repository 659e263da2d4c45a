/*
 * Loads measurement-unit conversion factors from an uploaded Excel file. The upload is checked for
 * an .xls name, saved to a fixed server folder, and run through an SSIS package together with the
 * user's company, login and an update-or-overwrite flag. When the package succeeds, two grids are
 * filled from the BLL: one with the rows that loaded and one with the rows that did not, each
 * marked with its reason. Package failures become localized messages based on the first error
 * text, and a wrong layout also reveals a link to the expected layout file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

using System.Data.SqlClient;
using Microsoft.SqlServer.Dts.Runtime;
using SupplyTrack.Tools;

using System.IO;
using System.Xml.Schema;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_LoadFactorConversion : SupplyTrackPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                trLayoutWrongMessage.Visible = false;
            }

        }


        /// <summary>
        /// Returns false only when the text after the last dot, lowercased, is "xls"; every other
        /// name gives true. For example, "rates.XLS" gives false, while "rates.xlsx" and "" give
        /// true, because a name with no dot splits into one part that is taken whole.
        /// </summary>
        protected bool InvalidFileExtension(string strNombreArchivo)
        {
            Boolean blnValido = true;

            string[] strSplitNombreAchivo = strNombreArchivo.Split('.');
            string ext = strSplitNombreAchivo[strSplitNombreAchivo.Length - 1].ToLower();

            if (ext == "xls")
            {
                blnValido = false;
            }

            return blnValido;
        }


        protected void ButtonApply_Click(object sender, EventArgs e)
        {
            if (FileUploadExcel.PostedFile != null)
            {
                // Path.GetFileName keeps only the name part of what the browser sent, so any
                // client directory is dropped before the name is joined to the Excel_Files folder.
                string filePath = MapPath("~/SSIS/TempLoadConversionFactor/Excel_Files/" + Path.GetFileName(FileUploadExcel.PostedFile.FileName));

                //--Tomando el nombre del archivo
                string fileName = filePath.Substring(filePath.LastIndexOf(Path.DirectorySeparatorChar));
                fileName = fileName.Remove(0, 1);

                if (!InvalidFileExtension(fileName))
                {
                    FileUploadExcel.PostedFile.SaveAs(filePath);

                    // After a failed run the grids and their wrapper tables are hidden, so results
                    // from an earlier upload do not stay beside the error.
                    if (ProcessExcelFile(filePath)) ShowResults();
                    else {
                        grdConversionesUnidadesMedida.Visible = false;
                        tableGrdConversionesUnidadesMedida.Visible = false;
                        grdcumDidntLoad.Visible = false;
                        tableGrdcumDidntLoad.Visible = false;
                    }
                }
                else
                {
                    // An empty name means no file was chosen, so no extension message is shown.
                    if (fileName != "")
                    {
                        lblMessageFileExtension.Text = Resources.Errors.OnlyExcelFilesXLS;
                        grdConversionesUnidadesMedida.Visible = false;
                        tableGrdConversionesUnidadesMedida.Visible = false;
                        grdcumDidntLoad.Visible = false;
                        tableGrdcumDidntLoad.Visible = false;
                    }
                }
            }
        }

        protected void grdConversionesUnidadesMedida_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblIdParte = (Label)e.Row.FindControl("lblIdParte");
                LinkButton lkbParte = (LinkButton)e.Row.FindControl("lkbParte");

                lkbParte.OnClientClick = SupplyTrack.WEB.Scripts.Script.PartModelPopUpLink(int.Parse(lblIdParte.Text));
            }
        }

        protected void grdConversionesUnidadesMedida_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // The new page index is set and the data is fetched again, because a GridView's data
            // source is not kept between postbacks.
            grdConversionesUnidadesMedida.PageIndex = e.NewPageIndex;
            getConversionesUnidadesMedidaLoad();
        }

        protected void grdcumDidntLoad_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            grdcumDidntLoad.PageIndex = e.NewPageIndex;
            getConversionesUnidadesMedidaDidntLoad();
        }

        protected void getConversionesUnidadesMedidaLoad()
        {

            LoginInfo loginInfo = getLoginInfo();

            ConversionesUnidadesMedidaBLL convUnidMedBLL = new ConversionesUnidadesMedidaBLL(loginInfo);
            ConversionesUnidadesMedidaFinder convUnidMedFinder = new ConversionesUnidadesMedidaFinder();

            // The results are filtered by the user's culture, login and company; the company and
            // login are the same values the package received.
            convUnidMedFinder.Cultura = loginInfo.Culture;
            convUnidMedFinder.Login = loginInfo.Login;
            convUnidMedFinder.IdCompania = loginInfo.IdCompany;

            IList<ConversionesUnidadesMedida> listconvUnidMed = convUnidMedBLL.SelectConversionMeasurementUnitsLoaded(convUnidMedFinder);
            grdConversionesUnidadesMedida.DataSource = listconvUnidMed;
            grdConversionesUnidadesMedida.DataBind();
        }

        protected void getConversionesUnidadesMedidaDidntLoad()
        {

            LoginInfo loginInfo = getLoginInfo();

            ConversionesUnidadesMedidaBLL convUnidMedBLL = new ConversionesUnidadesMedidaBLL(loginInfo);
            ConversionesUnidadesMedidaFinder convUnidMedFinder = new ConversionesUnidadesMedidaFinder();

            convUnidMedFinder.Cultura = loginInfo.Culture;
            convUnidMedFinder.Login = loginInfo.Login;
            convUnidMedFinder.IdCompania = loginInfo.IdCompany;

            IList<ConversionesUnidadesMedida> listconvUnidMed = convUnidMedBLL.SelectConversionMeasurementUnitsDidntLoad(convUnidMedFinder);
            grdcumDidntLoad.DataSource = listconvUnidMed;
            grdcumDidntLoad.DataBind();

        }

        /// <summary>
        /// Each grid and its wrapper table are shown only when the grid has rows after binding, so
        /// an empty result hides both.
        /// </summary>
        protected void ShowResults()
        {
            getConversionesUnidadesMedidaLoad();
            getConversionesUnidadesMedidaDidntLoad();

            if (grdConversionesUnidadesMedida.Rows.Count > 0)
            {
                grdConversionesUnidadesMedida.Visible = true;
                tableGrdConversionesUnidadesMedida.Visible = true;
            }
            else
            {
                grdConversionesUnidadesMedida.Visible = false;
                tableGrdConversionesUnidadesMedida.Visible = false;
            }

            if (grdcumDidntLoad.Rows.Count > 0)
            {
                grdcumDidntLoad.Visible = true;
                tableGrdcumDidntLoad.Visible = true;
            }
            else
            {
                grdcumDidntLoad.Visible = false;
                tableGrdcumDidntLoad.Visible = false;
            }
        }
        
        #region Show Results Files
        protected void lnkLayout_OnClick(object sender, System.EventArgs e)
        {
            //--File name
            string strFileName = ApplicationSettings.LayoutConvertionFactor;
            string strFilePath = Server.MapPath("~/SSIS/TempLoadConversionFactor/Layout/" + strFileName);

            //--Download file
            Response.Clear();
            // Clearing the buffered content and headers keeps page output out of the download, and
            // Response.End stops rendering so no HTML is appended to the file.
            Response.ClearContent();
            Response.ClearHeaders();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + strFileName);
            Response.ContentType = "application/ms_excel";
            Response.TransmitFile(strFilePath);
            Response.End();
        }

        #endregion

        #region Run Package Methods

        /// <summary>
        /// Returns true only when the package result is Success; any other result returns false and
        /// puts a message in lblMessagesDTS instead.
        /// </summary>
        private bool ProcessExcelFile(string excelPath)
        {
            LoginInfo loginInfo = getLoginInfo();

            try
            {
                bool processedFile = false;
                Application JobApp = new Application();
                Package JobPackage = null;
                //--Path to the package
                String sDTSPath = MapPath("~/SSIS/TempLoadConversionFactor/" + ApplicationSettings.NameDTS_LoadConvertionFactor);

                //--Variables
                JobPackage = JobApp.LoadPackage(sDTSPath, null, true);
                // Before Execute, the variables carry the company, the login and the overwrite
                // flag. The Excel connection points at the saved file through Jet 4.0 with
                // HDR=Yes, so the first sheet row is read as column names. The destination
                // connection uses the CNetDTS setting.
                Variables vars = JobPackage.Variables;

                vars["IdCompany"].Value = loginInfo.IdCompany;
                vars["Login"].Value = loginInfo.Login;

                // Overwrite is 0 when the first radio option (update) is selected and 1 for any
                // other choice.
                if (RadioButtonListOption.SelectedIndex == 0)
                    vars["Overwrite"].Value = 0; //Update: The user choose an update option
                else vars["Overwrite"].Value = 1; //Overwrite: The user doesn't choose an update option

                //--Excel Connection
                JobPackage.Connections["SourceConnectionExcel"].ConnectionString = "Data Source=" + excelPath + ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";

                //--OLE DB Connection
                JobPackage.Connections["DestinationConnectionOLEDB"].ConnectionString = ApplicationSettings.CNetDTS;

                //--Execute the DTS package
                DTSExecResult JobResults = JobPackage.Execute();

                // The layout row is hidden again before the result is read, so a mismatch from an
                // earlier upload does not carry over.
                trLayoutWrongMessage.Visible = false;

                if (JobResults == DTSExecResult.Success)
                {
                    lblMessagesDTS.Text = Resources.SupplyTrack.FileWasSuccessfullySavedInTempTable + "<br/>";
                    processedFile = true;
                }
                else
                {
                    lblMessagesDTS.Text = string.Empty;
                    string strError = string.Empty;
                    string strError1 = string.Empty;

                    // Only the first package error is inspected; when none is recorded the text
                    // stays empty and an empty message is shown.
                    if (JobPackage.Errors.Count > 0)
                        strError = JobPackage.Errors[0].Description;

                    // VS_NEEDSNEWMETADATA signals that the sheet's columns do not match the
                    // package's metadata, so the wrong-layout message and the layout download row
                    // are shown; the other known texts map to their own messages, and anything
                    // else is shown as the raw error.
                    if (strError.Contains("VS_NEEDSNEWMETADATA"))
                    {
                        lblMessagesDTS.Text = Resources.Errors.WrongLayout;
                        trLayoutWrongMessage.Visible = true;
                    }
                    else
                    {
                        if (strError.Contains("There was an error with output column \"Conversion Factor\""))
                            lblMessagesDTS.Text = Resources.Errors.ErrorConversionFactor;
                        else if (strError.Contains("0x80004005"))
                            lblMessagesDTS.Text = Resources.Errors.ErrorNameSheetExcelFile;
                        else
                            lblMessagesDTS.Text = strError;

                    }

                }
                return processedFile;
            }
            catch (Exception e)
            {
                // Any exception from loading or running the package is rethrown as a new Exception
                // that carries only the original message.
                throw new Exception(e.Message);
            }

        }

        #endregion

        /// <summary>
        /// In the not-loaded grid, "-1" in an id label marks a value that could not be matched, and
        /// each such case appends its message after a space. For example, a row whose part and
        /// origin unit are both "-1" shows a space, the part-not-found text, another space, then
        /// the SAP unit text.
        /// </summary>
        protected void grdcumDidntLoad_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblIdParte = (Label)e.Row.FindControl("lblIdParte");
                Label lblIdUnidadDestino = (Label)e.Row.FindControl("lblIdUnidadDestino");
                Label lblIdUnidadOrigen = (Label)e.Row.FindControl("lblIdUnidadOrigen");
                Label lblErrores = (Label)e.Row.FindControl("lblErrores");

                string strPartNotFound = Resources.SupplyTrack.PartNotFound + ".";
                string strSAPMeasurementUnitNotFound = Resources.Errors.SAPMeasurementUnitNotFound;
                string strCommercialMeasureUnitNotFound = Resources.Errors.CommercialMeasureUnitNotFound;
                lblErrores.Text = string.Empty;

                //--Check if an error exists
                if (lblIdParte.Text == "-1")
                    lblErrores.Text = lblErrores.Text + " " + strPartNotFound;
                else
                {
                    // When the part was found, the plain part number label is replaced by a link
                    // that opens the part popup.
                    Label lblNumeroParteCompania = (Label)e.Row.FindControl("lblNumeroParteCompania");
                    LinkButton lkbParte = (LinkButton)e.Row.FindControl("lkbParte");

                    lkbParte.OnClientClick = SupplyTrack.WEB.Scripts.Script.PartModelPopUpLink(int.Parse(lblIdParte.Text));
                    lkbParte.Visible = true;
                    lblNumeroParteCompania.Visible = false;
                }

                // A destination unit of "-1" reports the commercial unit as missing, and an origin
                // unit of "-1" reports the SAP unit as missing.
                if (lblIdUnidadDestino.Text == "-1")
                    lblErrores.Text = lblErrores.Text + " " + strCommercialMeasureUnitNotFound;

                if (lblIdUnidadOrigen.Text == "-1")
                    lblErrores.Text = lblErrores.Text + " " + strSAPMeasurementUnitNotFound;

            }
        }


    }
}
