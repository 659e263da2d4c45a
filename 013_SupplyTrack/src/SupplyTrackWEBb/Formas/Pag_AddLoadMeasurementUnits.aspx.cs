/*
 * Lets a user upload an .xls workbook of measurement units, load it into a temporary table by
 * running an Integration Services package, and see which units loaded and which did not.
 * ButtonApply_Click checks the extension, saves the file under the SSIS Excel_Files folder and
 * passes its path to ProcessExcelFile. ProcessExcelFile sets the package variables and connections
 * from the login and the overwrite choice, then runs the package. Only when the run succeeds does
 * ShowResults query the loaded and not-loaded lists for the same login and company and bind the
 * two grids. Paging rebinds each grid from the business layer, and lnkLayout_OnClick streams the
 * template workbook.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.IO;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using Microsoft.SqlServer.Dts.Runtime;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddLoadMeasurementUnits : SupplyTrackPage
    {
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The wrong-layout row is hidden here only on the first load; on postbacks
            // ProcessExcelFile decides whether it shows.
            if (!IsPostBack)
            {
                trLayoutWrongMessage.Visible = false;
            }
        }
        #endregion
        #region MethodsAux
        /// <summary>
        /// Revisa la extencion del archivo excel (De acuerdo a la version de excel que tiene el cliente, esta detalle podria llegar a cambiar).
        /// </summary>
        /// <param name="strNombreArchivo">Nombre del archivo excel</param>
        /// <returns>Falso si la extensión es la correcta, Verdadero si esta mal.</returns>
        protected bool InvalidFileExtension(string strNombreArchivo)
        {
            // The result starts as an error, so every extension except xls is rejected. Trace:
            // "Units.XLS" splits to ["Units","XLS"], the last piece lowers to "xls" and the result
            // is false; "Units.xlsx" gives "xlsx" and stays true; a name without a dot is its own
            // last piece and also stays true.
            bool blnError = true;
            string[] arrValExt = strNombreArchivo.Split(new char[] { '.' });
            string strExt = arrValExt[arrValExt.Length - 1].ToLower();

            //Excel 2003
            if (strExt == "xls")
            {
                blnError = false;
            }

            return blnError;
        }

        /// <summary>
        /// Guarda el archivo Excel en la dirccion Temp/Excel_Files y ejecuta el SSIS.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonApply_Click(object sender, EventArgs e)
        {
            if (FileUploadExcel.PostedFile != null)
            {
                // Path.GetFileName keeps only the name part of the client's file name, so the file
                // is always saved inside the Excel_Files folder.
                string strFileSavePath = MapPath("~/SSIS/TempMeasurementUnits/Excel_Files/" + Path.GetFileName(FileUploadExcel.PostedFile.FileName));
                string strNombreArchivo = strFileSavePath.Substring(strFileSavePath.LastIndexOf("/"));
                strNombreArchivo = strNombreArchivo.Remove(0, 1);
                if (!InvalidFileExtension(strNombreArchivo))
                {
                    // The file must be on disk before ProcessExcelFile runs, because the package's
                    // Excel connection is pointed at this path.
                    FileUploadExcel.PostedFile.SaveAs(strFileSavePath);
                    if (ProcessExcelFile(strFileSavePath))
                        ShowResults();
                    else
                    {
                        // After a failed run the grids are hidden, so results from an earlier
                        // upload are not shown next to the new message in lblMessagesDTS.
                        grdUnidadesMedida.Visible = false;
                        tableGrdUnidadesMedida.Visible = false;
                        grdDidntLoad.Visible = false;
                        tableGrdDidntLoad.Visible = false;
                    }
                }
                else
                {
                    // With an empty name no extension message is set and the grids keep their
                    // current state.
                    if (strNombreArchivo != "")
                    {
                        lblMessageFileExtension.Text = Resources.Errors.OnlyExcelFilesXLS;
                        grdUnidadesMedida.Visible = false;
                        tableGrdUnidadesMedida.Visible = false;
                        grdDidntLoad.Visible = false;
                        tableGrdDidntLoad.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene la lista de unidades de medidas cargadas
        /// </summary>
        protected void getMeasurementUnitsLoaded()
        {
            // The finder is filtered by the current login and company, the same values
            // ProcessExcelFile gives the package, so the grid lists temporary rows for that user
            // and company.
            LoginInfo lgn = getLoginInfo();
            TemporalMeasurementUnitsBLL bllTempMeasurements = new TemporalMeasurementUnitsBLL(lgn);
            TemporalMeasurementUnitsFinder finderTemporalMU = new TemporalMeasurementUnitsFinder();
            finderTemporalMU.Login = lgn.Login;
            finderTemporalMU.IdCompania = lgn.IdCompany;
            IList<TemporalMeasurementUnits> lstMeasurementUnits = bllTempMeasurements.SelectMeasurementUnitsLoaded(finderTemporalMU);
            grdUnidadesMedida.DataSource = lstMeasurementUnits;
            grdUnidadesMedida.DataBind();
        }

        /// <summary>
        /// Obtiene la lista de unidades de medidas que no se pudieron cargar
        /// </summary>
        protected void getMeasurementUnitsDidntLoad()
        {
            LoginInfo lgn = getLoginInfo();
            TemporalMeasurementUnitsBLL bllTempMeasurements = new TemporalMeasurementUnitsBLL(lgn);
            TemporalMeasurementUnitsFinder finderTemporalMU = new TemporalMeasurementUnitsFinder();
            finderTemporalMU.Login = lgn.Login;
            finderTemporalMU.IdCompania = lgn.IdCompany;
            // This uses the same finder as getMeasurementUnitsLoaded; only the business method
            // differs, and it returns the rows that failed to load.
            IList<TemporalMeasurementUnits> lstMeasurementUnits = bllTempMeasurements.SelectMeasurementUnitsDidnLoaded(finderTemporalMU);
            grdDidntLoad.DataSource = lstMeasurementUnits;
            grdDidntLoad.DataBind();
        }

        /// <summary>
        /// Muestra la lista de unidades de medidas cargadas y no cargadas
        /// </summary>
        protected void ShowResults()
        {
            getMeasurementUnitsLoaded();
            getMeasurementUnitsDidntLoad();
            // Rows.Count counts the rows bound on the grid's current page, so an empty list hides
            // both the grid and the table around it.
            if (grdUnidadesMedida.Rows.Count > 0)
            {
                grdUnidadesMedida.Visible = true;
                tableGrdUnidadesMedida.Visible = true;
            }
            else
            {
                grdUnidadesMedida.Visible = false;
                tableGrdUnidadesMedida.Visible = false;
            }
            if (grdDidntLoad.Rows.Count > 0)
            {
                grdDidntLoad.Visible = true;
                tableGrdDidntLoad.Visible = true;
            }
            else
            {
                grdDidntLoad.Visible = false;
                tableGrdDidntLoad.Visible = false;
            }
        }

        /// <summary>
        /// Descarga el layout con el formato correcto del excel
        /// </summary>
        protected void lnkLayout_OnClick(object sender, EventArgs e)
        {
            // The template name comes from settings, and the file is served from the SSIS Layout
            // folder.
            string strLayoutFile = ApplicationSettings.LayoutMeasurementUnits;
            string strFilePath = Server.MapPath("~/SSIS/TempMeasurementUnits/Layout/" + strLayoutFile);
            // Content and headers are cleared first so that page output does not end up in the
            // downloaded file; Response.End then stops the rest of the page from being written
            // after the file.
            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + strLayoutFile);
            Response.ContentType = "application/ms_excel";
            Response.TransmitFile(strFilePath);
            Response.End();
        }

        /// <summary>
        /// Carga el archivo Excel en la base de datos por medio del SSIS
        /// </summary>
        /// <param name="excelPath"></param>
        private bool ProcessExcelFile(string excelPath)
        {
            LoginInfo lgn = getLoginInfo();
            try
            {
                bool blnResult = false;
                Microsoft.SqlServer.Dts.Runtime.Application app = new Microsoft.SqlServer.Dts.Runtime.Application();
                Microsoft.SqlServer.Dts.Runtime.Package package = null;
                // The package file name comes from settings, and LoadPackage reads the package
                // from the SSIS folder on every call.
                string strPackagePath = MapPath("~/SSIS/TempMeasurementUnits/" + ApplicationSettings.NameDTS_LoadMeasurementUnits);
                //Load the IntegrationServices package.
                package = app.LoadPackage(strPackagePath, null, true);
                //Set the variables value
                Variables vars = ((DtsContainer)package).Variables;
                vars["IdCompany"].Value = lgn.IdCompany;
                vars["Login"].Value = lgn.Login;
                // The first radio option sends Overwrite 0 and any other selection sends 1; with
                // nothing selected SelectedIndex is -1, which also sends 1.
                if (RadioButtonListOption.SelectedIndex == 0)
                    vars["Overwrite"].Value = 0;
                else
                    vars["Overwrite"].Value = 1;
                //Set the package connections with their new values.
                package.Connections["SourceConnectionExcel"].ConnectionString = "Data Source=" + excelPath + ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
                package.Connections["DestinationConnectionOLEDB"].ConnectionString = ApplicationSettings.CNetDTS;
                //Execute the package.
                DTSExecResult results = package.Execute();
                // The row is reset before the result is checked, so it shows only when this run
                // fails on layout.
                trLayoutWrongMessage.Visible = false;
                if (results == DTSExecResult.Success)
                {
                    lblMessagesDTS.Text = Resources.SupplyTrack.FileWasSuccessfullySavedInTempTable + "<br/>";
                    blnResult = true;
                }
                else
                {
                    lblMessagesDTS.Text = string.Empty;
                    // firstMsj stays empty when the package reports no errors, so both Contains
                    // checks below fail and the label ends up empty.
                    string firstMsj = string.Empty;
                    string errorMessages = string.Empty;
                    if (package.Errors.Count > 0)
                        firstMsj = package.Errors[0].Description;

                    // Only the first package error is examined; a metadata mismatch is reported
                    // with the wrong-layout message and the row that points to the template.
                    if (firstMsj.Contains("VS_NEEDSNEWMETADATA"))
                    {
                        lblMessagesDTS.Text = Resources.Errors.WrongLayout;
                        trLayoutWrongMessage.Visible = true;
                    }
                    else
                    {
                        // A first error whose text contains this code maps to the sheet-name
                        // message; any other first error is shown as the package reported it.
                        if (firstMsj.Contains("0x80004005"))
                            lblMessagesDTS.Text = Resources.Errors.ErrorNameSheetExcelFile;
                        else
                            lblMessagesDTS.Text = firstMsj;
                    }
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                // The exception is rethrown as a new Exception that carries only the original
                // message.
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region GridViewMethods
        protected void grdDidntLoad_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Each data row holds labels bound from the item; lblErrores is cleared and is
                // filled only when lblIdType reads exactly "-1".
                Label lblIdType = (Label)e.Row.FindControl("lblIdType");
                Label lblErrores = (Label)e.Row.FindControl("lblErrores");
                lblErrores.Text = string.Empty;
                if (lblIdType.Text == "-1")
                    lblErrores.Text = Resources.SupplyTrack.TypeNotFound;

            }
        }

        protected void grdUnidadesMedida_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Grid data is not kept between requests, so after the page index changes the list is
            // fetched and bound again.
            grdUnidadesMedida.PageIndex = e.NewPageIndex;
            getMeasurementUnitsLoaded();
        }

        protected void grdDidntLoad_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdDidntLoad.PageIndex = e.NewPageIndex;
            getMeasurementUnitsDidntLoad();
        }
        #endregion
    }
}
