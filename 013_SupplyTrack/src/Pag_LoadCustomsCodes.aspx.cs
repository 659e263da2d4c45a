/*
 * Lets a user upload an .xls workbook of customs codes, saves it under
 * SSIS/TempLoadCustomsCodes/Excel_Files and runs an SSIS package that reads it for the logged-in
 * company and login. ButtonApply_Click checks the extension, saves the file and calls
 * ProcessExcelFile. If that succeeds, it calls ShowResults, which binds one grid of loaded codes
 * and one of codes that were not loaded, and shows each grid only when it has rows. When the
 * package fails, the first package error becomes a message in lblMessagesDTS, and the
 * layout-download row is shown when the columns do not match. The paging handlers query the
 * business layer again on each page change.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.BLL;

using Microsoft.SqlServer.Dts.Runtime;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using System.Collections.Generic;
using System.IO;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_LoadCustomsCodes : SupplyTrackPage
    {
        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack == false)
            {
                // The wrong-layout row starts hidden and is shown only by ProcessExcelFile when
                // the package reports a layout mismatch.
                this.trLayoutWrongMessage.Visible = false;
            }
        }

     
        /// <summary>
        /// Returns false only when the text after the last dot, lowercased, is "xls". For example,
        /// "Codes.XLS" gives false, while "codes.xlsx" and "codes" (no dot, so the whole name is
        /// checked) give true.
        /// </summary>
        protected bool InvalidFileExtension(string strNombreArchivo)
        {
            bool isValidFileExtension = true;
            string[] archivo = strNombreArchivo.Split('.');
            string tipoArchivo = archivo[archivo.Length - 1].ToLower();

            if (tipoArchivo == "xls")
            {
                isValidFileExtension = false;
            }

            return isValidFileExtension;
        }




        protected void lnkLayout_OnClick(object sender, EventArgs e)
        {
            String nameFileLayout = ApplicationSettings.LayoutCustomsCodes;
            // The layout file name comes from ApplicationSettings and is resolved to a physical
            // file inside the Layout folder.
            String filepath = Server.MapPath("~/SSIS/TempLoadCustomsCodes/Layout/" + nameFileLayout);
            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();
            // An attachment disposition makes the browser offer a download instead of rendering
            // the file.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + nameFileLayout);
            Response.ContentType = "application/ms_excel";
            Response.TransmitFile(filepath);
            // Response.End stops the rest of the page lifecycle, so only the file is sent.
            Response.End();
        }

        protected void grdCustomsCodes_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.grdCustomsCodes.PageIndex = e.NewPageIndex;
            // The grid is bound by hand from a list, so after changing PageIndex it must be
            // queried and bound again or the new page shows nothing.
            getCustomsCodesLoaded();
        }


        protected void grdDidntLoadCustomsCodes_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.grdDidntLoadCustomsCodes.PageIndex = e.NewPageIndex;
            // Rebinds for the same reason as the loaded-codes grid, using the not-loaded query.
            getCustomsCodesDidnLoaded();
        }


        protected void ButtonApply_Click(object sender, EventArgs e)
        {
            if (this.FileUploadExcel.PostedFile != null)
            {
                // Path.GetFileName removes any client-side folders from the posted name before the
                // file's place in the upload folder is mapped.
                String strPath = MapPath("~/SSIS/TempLoadCustomsCodes/Excel_Files/" + Path.GetFileName(this.FileUploadExcel.PostedFile.FileName));
                // Keeps strPath from its last '/' onward, and the next line removes that first
                // character; the result is what the extension check and the empty-name test look
                // at.
                String nombreArchivo = strPath.Substring(strPath.LastIndexOf("/"));
                nombreArchivo = nombreArchivo.Remove(0, 1);

                if (this.InvalidFileExtension(nombreArchivo) == false)
                {
                    //Save Server
                    this.FileUploadExcel.PostedFile.SaveAs(strPath);


                    // The grids are refreshed only after a successful package run; on failure both
                    // grids and their tables are hidden, so results from an earlier upload do not
                    // stay on screen.
                    if (ProcessExcelFile(strPath))
                        ShowResults(); //Ok para mostrar datos del grid
                    else
                    {
                        this.grdCustomsCodes.Visible = false;
                        this.tableGrdCustomsCodes.Visible = false;

                        this.grdDidntLoadCustomsCodes.Visible = false;
                        this.tableGrdDidntLoadCustomsCodes.Visible = false;
                    }
                }
                else
                {
                    // When the name is empty, no message is set and the grids keep their current
                    // visibility.
                    if (nombreArchivo != "")
                    {
                        this.lblMessageFileExtension.Text = Resources.Errors.OnlyExcelFilesXLS;

                        this.grdCustomsCodes.Visible = false;
                        this.tableGrdCustomsCodes.Visible = false;

                        this.grdDidntLoadCustomsCodes.Visible = false;
                        this.tableGrdDidntLoadCustomsCodes.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the package run reports Success. In every other case it returns
        /// false and leaves the reason in lblMessagesDTS.
        /// </summary>
        private bool ProcessExcelFile(string excelPath)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            try
            {
                bool isProcess = false;
                // The package is loaded from the SSIS folder by the configured name, and the
                // variables and connections below are set before Execute. A variable or connection
                // name not found in the package ends in the catch below.
                Microsoft.SqlServer.Dts.Runtime.Application dtsApplication = new Microsoft.SqlServer.Dts.Runtime.Application();
                Package package = null;

                String pathDTS = MapPath("~/SSIS/TempLoadCustomsCodes/" + ApplicationSettings.NameDTS_LoadCustomsCodes);
                package = dtsApplication.LoadPackage(pathDTS, null, true);

                Variables pkgVariables = package.Variables;
                pkgVariables["IdCompany"].Value = loginInfo.IdCompany;
                pkgVariables["Login"].Value = loginInfo.Login;

                // The first radio option sends Overwrite 0, and any other selection sends 1.
                if(this.RadioButtonListOption.SelectedIndex==0)
                    pkgVariables["Overwrite"].Value = 0;
                else
                  pkgVariables["Overwrite"].Value = 1;


                package.Connections["SourceConnectionExcel"].ConnectionString = "Data Source=" + excelPath + ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
                package.Connections["DestinationConnectionOLEDB"].ConnectionString = ApplicationSettings.CNetDTS;

                DTSExecResult result = package.Execute();

                // Hides any wrong-layout notice left from an earlier attempt before this result is
                // reported.
                this.trLayoutWrongMessage.Visible = false;

                if (result == DTSExecResult.Success)
                {
                    this.lblMessagesDTS.Text = Resources.SupplyTrack.FileWasSuccessfullySavedInTempTable + "<br/>";

                    isProcess = true;
                }
                else
                {
                    this.lblMessagesDTS.Text = String.Empty;

                    String errorDescription = String.Empty;

                    // Only the first package error is examined. With no errors recorded, the
                    // description stays empty and the label ends up empty.
                    if (package.Errors.Count > 0)
                        errorDescription = package.Errors[0].Description;

                    // A metadata-mismatch error means the sheet columns differ from what the
                    // package expects, so the layout-download row is shown with the message.
                    if (errorDescription.Contains("VS_NEEDSNEWMETADATA"))
                    {
                        this.lblMessagesDTS.Text = Resources.Errors.WrongLayout;
                        this.trLayoutWrongMessage.Visible = true;
                    }
                    else
                    {
                        // An error containing 0x80004005 is reported as a problem with the sheet
                        // name. Any other error text is shown as it is.
                        if (errorDescription.Contains("0x80004005"))
                            this.lblMessagesDTS.Text = Resources.Errors.ErrorNameSheetExcelFile;
                        else
                            this.lblMessagesDTS.Text = errorDescription;
                    }
                }

                return isProcess;
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller as a plain Exception with the same message text.
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Builds a finder from the session's culture, login and company and binds the codes that
        /// the business layer reports as loaded.
        /// </summary>
        protected void getCustomsCodesLoaded()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CustomCodeBLL customCodeBLL = new CustomCodeBLL(loginInfo);
            CustomCodeFinder customCodeFinder = new CustomCodeFinder();

            customCodeFinder.Cultura = loginInfo.Culture;
            customCodeFinder.Login = loginInfo.Login;
            customCodeFinder.IdCompania = loginInfo.IdCompany;

            IList<CustomCode> customCodeList = customCodeBLL.SelectCustomsCodesLoaded(customCodeFinder);
            this.grdCustomsCodes.DataSource = customCodeList;
            this.grdCustomsCodes.DataBind();
        }


        /// <summary>
        /// Same filter as getCustomsCodesLoaded, but binds the codes the business layer reports as
        /// not loaded.
        /// </summary>
        protected void getCustomsCodesDidnLoaded()
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CustomCodeBLL customCodeBLL = new CustomCodeBLL(loginInfo);
            CustomCodeFinder customCodeFinder = new CustomCodeFinder();

            customCodeFinder.Cultura = loginInfo.Culture;
            customCodeFinder.Login = loginInfo.Login;
            customCodeFinder.IdCompania = loginInfo.IdCompany;

            IList<CustomCode> customCodeList = customCodeBLL.SelectCustomsCodesDidnLoaded(customCodeFinder);
            this.grdDidntLoadCustomsCodes.DataSource = customCodeList;
            this.grdDidntLoadCustomsCodes.DataBind();
        }


        protected void ShowResults()
        {
            getCustomsCodesLoaded();
            getCustomsCodesDidnLoaded();

            // Rows.Count counts only the rows on the current grid page, so it is above zero
            // whenever the bound list has any item.
            if (this.grdCustomsCodes.Rows.Count > 0)
            {
                this.grdCustomsCodes.Visible = true;
                this.tableGrdCustomsCodes.Visible = true;
            }
            else
            {
                this.grdCustomsCodes.Visible = false;
                this.tableGrdCustomsCodes.Visible = false;
            }


            if (this.grdDidntLoadCustomsCodes.Rows.Count > 0)
            {
                this.grdDidntLoadCustomsCodes.Visible = true;
                this.tableGrdDidntLoadCustomsCodes.Visible = true;
            }
            else
            {
                this.grdDidntLoadCustomsCodes.Visible = false;
                this.tableGrdDidntLoadCustomsCodes.Visible = false;
            }
        }


        /// <summary>
        /// Adds error text for not-loaded rows whose country or catalogue id was written as "-1".
        /// Each message is appended with a leading space; with both ids at -1 the label reads " " +
        /// country message + " " + measure-unit message.
        /// </summary>
        protected void grdDidntLoadCustomsCodes_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblIdPais = (Label)e.Row.FindControl("lblIdPais");
                Label lblIdCatalogo = (Label)e.Row.FindControl("lblIdCatalogo");
                Label lblErrores = (Label)e.Row.FindControl("lblErrores");


                String country = Resources.Errors.CountryNotFound;
                String measureUnit = Resources.Errors.CommercialMeasureUnitNotFound;

                lblErrores.Text = string.Empty;

                if (lblIdPais.Text == "-1")
                    lblErrores.Text = lblErrores.Text + " " + country;

                if (lblIdCatalogo.Text == "-1")
                    lblErrores.Text = lblErrores.Text + " " + measureUnit;
            }
        }

        #endregion       
    } 
}
