/*
 * Bulk-loads release order details from an uploaded .xls workbook for a chosen supplier, supplier
 * location and part model. The apply handler checks the selections and saves the upload under the
 * SSIS Excel folder. It then gets a new load id from registerAction and runs an SSIS package that
 * writes the workbook rows into a temporary load table under that id. Finally it lists the loaded
 * releases and either opens an error popup or deletes the temporary rows. The update panel's load
 * handler refills the location list when the selected supplier changes, using a hidden field to
 * remember the last supplier id. The load id is the value every step after the file save filters
 * on.
 */
using System;
using System.Data;
using System.Configuration;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Transactions;
using Microsoft.Office.Interop.Excel;
using Microsoft.SqlServer.Dts.Runtime;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddReleaseOrderEvents : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        /// <summary>
        /// On the first request only, seeds the location list with the placeholder whose value -1
        /// the apply handler treats as no location, and hides the log row and the layout warning
        /// row; postbacks keep these from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           
            if (!IsPostBack)
            {
                ddlSupplierLocationNumber.Items.Add(new ListItem("(------)", "-1"));
                ddlSupplierLocationNumber.SelectedValue = "-1";

                IdLog.Visible = false;
                trLayoutWrongMessage.Visible = false;
            }
        }

        /// <summary>
        /// Runs the whole load in order: validation, file save, load id, SSIS import, result
        /// display. Any exception is rethrown as a plain Exception carrying only the original
        /// message, so callers see that type rather than the one first thrown.
        /// </summary>
        protected void ButtonApply_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            try
            {
                //Validaciones
                if (CtrlSearchSupplier.ObjectId == -1 || ddlSupplierLocationNumber.SelectedValue == "-1" || FileUploadExcel.PostedFile.FileName == string.Empty)
                {
                    // Only the first missing item is reported, checked in the order supplier,
                    // location, file; -1 is the value both the search control and the dropdown use
                    // for nothing selected.
                    if (CtrlSearchSupplier.ObjectId == -1)
                        lblMensajes.Text = Resources.SupplyTrack.SelectSupplierFirst;
                    else if (ddlSupplierLocationNumber.SelectedValue == "-1")
                        lblMensajes.Text = Resources.SupplyTrack.SelectLocation;
                    else if (FileUploadExcel.PostedFile.FileName == string.Empty)
                        lblMensajes.Text = Resources.Errors.SelectFile;
                    return;
                }
                else
                {
                    lblMensajes.Text = "";
                }

  
                // Limpiamos el resultado
                lblMessage.Text = "";

               
                int idLoad;

               
                Script sc = new Script();
                // Only the client file's own name is kept, through Path.GetFileName, under the
                // Excel_Files folder, so two uploads with the same name target the same server
                // path.
                string path = MapPath("~/SSIS/TempLoadReleaseDetails/Excel_Files/" + System.IO.Path.GetFileName(FileUploadExcel.PostedFile.FileName));
                string fileName = path.Substring(path.LastIndexOf("/"));
                fileName = fileName.Remove(0,1);

                // InvalidFileExtension returns false only when the last extension is xls, so the
                // save and import run for .xls files alone; for example a .xlsx file goes to the
                // else branch.
                if (!InvalidFileExtension(fileName))
                {
                    // The file must be on disk before the package runs, because saveTmpExcel
                    // points the package's Excel connection at this path.
                    FileUploadExcel.PostedFile.SaveAs(path);   //Guardar Archivo
                    idLoad = registerAction();      //Guardar la auditoria de carga masiva  
                    // registerAction returns 1 when no usable previous load exists and the last id
                    // plus one otherwise.
                    if (idLoad > 0)
                    {
                        // saveTmpExcel returns false when the package ends without success and
                        // records no errors; when it does record errors, it throws instead.
                        if (saveTmpExcel(path, idLoad)) //Ejecuta el paquete SSIS para guardar el excel en la temporal LoadRelease
                        {
                            getReleasesLoaded(idLoad);  //Obtiene las ordenes de liberacion cargadas
                        }
                        else
                        {
                            grdRelease.Visible = false;
                            tableGrdRelease.Visible = false;
                        }
                        // Called whether or not the import succeeded, so error rows recorded for
                        // this load still open the popup after a failed import.
                        showResultErrors(idLoad);   //Muestra los errores de la carga o limpia la tabla temporal
                    }
                }
                else
                {
                    if (fileName != "")
                    {
                        lblMessage.Text = Resources.Errors.OnlyExcelFilesXLS;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Asks the DAL for the error rows of this load. When any exist it registers a startup
        /// script that opens the error popup with the load id in the query string and leaves the
        /// temporary rows in place; otherwise it physically deletes the load's temporary rows.
        /// </summary>
        protected void showResultErrors(int idLoad)
        {        
            TemporalLoadReleaseDAL LoadReleaseDAL = new TemporalLoadReleaseDAL();
            IList<TemporalLoadRelease> errorCountResults = new List<TemporalLoadRelease>();
            TemporalLoadRelease searchParameters = new TemporalLoadRelease();
        
            searchParameters.IdLoad = idLoad;
            errorCountResults = LoadReleaseDAL.SelectErrorResults(searchParameters);
            if (errorCountResults.Count > 0)
            {
                string scriptWindow = "window.open('./Pop_ErrorsResultsLayoutLoaded.aspx?IdLoad=" + idLoad + "', 'searchOrderDetails', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');";
                // ScriptManager.RegisterStartupScript works for both full and partial UpdatePanel
                // postbacks, and the ResultsErrors key stops the same script from being registered
                // twice in one response.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ResultsErrors", scriptWindow, true);
            }
            else
                LoadReleaseDAL.PhysicalDeleteTemporalData(searchParameters);
        }

        #region Methods

        /// <summary>
        /// Returns true unless the text after the last dot, lowercased, is exactly xls. Example:
        /// Report.Data.XLS splits into three parts and the last lowercases to xls, giving false;
        /// book.xlsx gives xlsx, giving true; a name with no dot is its own last part.
        /// </summary>
        protected Boolean InvalidFileExtension(string strNombreArchivo)
        {
            Boolean resultado = true;
            //Obtenemos la extension del archivo
            string[] strDatosArchivo = strNombreArchivo.Split('.');
            string strExtension = strDatosArchivo[strDatosArchivo.Length - 1].ToLower();
            if (strExtension == "xls")
            {
                resultado = false;
            }
            return resultado;
        }
        #endregion

        /// <summary>
        /// Sends the blank layout workbook named by the ReleaseDetailLayout app setting as an
        /// attachment. The response is cleared first so no page markup is mixed into the file, and
        /// Response.End stops further page processing after TransmitFile. A missing setting makes
        /// ToString throw a NullReferenceException.
        /// </summary>
        protected void lnkLayout_OnClick(object sender, EventArgs e)
        {
            string fileName = System.Configuration.ConfigurationSettings.AppSettings["ReleaseDetailLayout"].ToString();
            string filePath = Server.MapPath("~/SSIS/TempLoadReleaseDetails/Layout/" + fileName);
            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "application/ms_excel";
            Response.TransmitFile(filePath);
            Response.End();
        }

        /// <summary>
        /// Looks up releases by number within the current user's company and returns the IdRelease
        /// of the last one in the returned list, or 0 when none match.
        /// </summary>
        public int Get_IdRelease(string numrealese)
        {
            int Id = 0;
            LoginInfo loginInfo = getLoginInfo();

            ReleaseDAL releaseDAL = new ReleaseDAL();
            ReleaseFinder searchParameters = new ReleaseFinder();
            searchParameters.ReleaseNumber = numrealese;
            searchParameters.IdCompany = loginInfo.IdCompany;

            IList<SupplyTrack.Objects.Release> releases = new List<SupplyTrack.Objects.Release>();
            releases = releaseDAL.SelectReleaseByNumber(searchParameters);
            if (releases.Count > 0)
            {
                foreach (SupplyTrack.Objects.Release releaseItem in releases)
                {
                    Id = releaseItem.IdRelease;
                }
            }
            return Id;
        }

        /// <summary>
        /// Save Excel
        /// </summary>
        /// <param name="excelPath">the location of the file</param>
        private bool saveTmpExcel(string excelPath, int IdLoad)
        {
           // Supplies the company and login that are passed into the package variables below.
           LoginInfo loginInfo = getLoginInfo();

            try
            {
                bool Resultado = false;
                Microsoft.SqlServer.Dts.Runtime.Application ssisApp;
                Package ssisPackage = null;

                //obtengo el nombre del archivo.
                string nombrearchivo = excelPath;

                ssisApp = new Microsoft.SqlServer.Dts.Runtime.Application();
                // The package file name comes from the ReleaseDetailPackageName app setting and is
                // resolved under the site's SSIS folder.
                string packagePath = MapPath("~/SSIS/TempLoadReleaseDetails/" + System.Configuration.ConfigurationSettings.AppSettings["ReleaseDetailPackageName"].ToString());

                ssisPackage = ssisApp.LoadPackage(packagePath, null, true);

                //Le damos un Valor a las variables del Paquete DTS
                Variables vars = ssisPackage.Variables;
                // The load id set here is what the later error, loaded, not-found and not-allowed
                // queries filter on; Temporal 1 and an empty ReleaseNumber are fixed values for
                // this page.
                vars["IdLoad"].Value = IdLoad;
                vars["IdCompany"].Value = loginInfo.IdCompany;
                vars["SupplierNumber"].Value = CtrlSearchSupplier.ReferenceNumber;
                vars["Login"].Value = loginInfo.Login;
                vars["IdPart"].Value = spmPartModel.ObjectId;
                vars["Temporal"].Value = 1;
                vars["ReleaseNumber"].Value = string.Empty;
                // The dropdown value is an IdUbicacion from the binding in
                // updatepanelrelease_Load, and the apply handler has already rejected the -1
                // placeholder before this runs.
                int idUbicacion = int.Parse(ddlSupplierLocationNumber.SelectedValue);
         
                UbicacionDAL UbicacionDAl = new UbicacionDAL();
                Ubicacion u = UbicacionDAl.Select(idUbicacion);
    
                // The package receives the location's NumeroUbicacion text, not the id held by the
                // dropdown.
                vars["SupplierLocationNumber"].Value = u.NumeroUbicacion;

                // The first option (index 0) sets Overwrite to 0 and any other selection sets 1;
                // with nothing selected SelectedIndex is -1, which also yields 1.
                if (RadioButtonListOption.SelectedIndex == 0)
                {
                    vars["Overwrite"].Value = 0;
                }
                else
                {
                    vars["Overwrite"].Value = 1;
                }

                // Points the Excel source at the saved file through the Jet 4.0 OLE DB provider:
                // Excel 8.0 is the .xls format, HDR=NO treats the first row as data rather than
                // headers, and IMEX=1 reads mixed-type columns as text.
                ssisPackage.Connections["SourceConnectionExcel"].ConnectionString = @"Data Source=" + excelPath + ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"";
                // The destination connection string comes from the CNetDTS app setting.
                ssisPackage.Connections["DestinationConnectionOLEDB"].ConnectionString = System.Configuration.ConfigurationSettings.AppSettings["CNetDTS"].ToString(); ;

                //se ejecuta el paquete.
                DTSExecResult results = ssisPackage.Execute();
                trLayoutWrongMessage.Visible = false;
                //se muestran los resultados de la ejecucion.
                if (results == Microsoft.SqlServer.Dts.Runtime.DTSExecResult.Success)
                {
                    // Appends to lblMessage, which the apply handler cleared before starting the
                    // load.
                    lblMessage.Text += Resources.SupplyTrack.FileWasSuccessfullySavedInTempTable + "<br/>" ;
                    Resultado = true;
                    IdLog.Visible = true;
                }
                else if (results != Microsoft.SqlServer.Dts.Runtime.DTSExecResult.Success)
                {
                    // Reached for every result other than Success (Failure, Completion or
                    // Canceled). It throws with the first package error's description, or lets the
                    // method return false when the package recorded no errors.
                    IdLog.Visible = false;

                    if (ssisPackage.Errors.Count > 0)
                        throw new Exception(ssisPackage.Errors[0].Description);
                }
                return Resultado;
            }
            catch (Exception ex)
            {  throw new Exception(ex.Message); }
        }

        /// <summary>
        /// Derives the next load id from the most recent temporary load record and writes an Insert
        /// log action for TemporalLoadRelease with that id. The new id is the last id plus one, or
        /// 1 when there is no record or its id is not positive; for example, a last IdLoad of 41
        /// gives 42.
        /// </summary>
        public int registerAction()
        {
            int idLoad = 0;
            TemporalLoadReleaseDAL tmpLoadRelDAL = new TemporalLoadReleaseDAL();
            TemporalLoadRelease temporalLoadRelease = new TemporalLoadRelease();
            temporalLoadRelease = tmpLoadRelDAL.SelectLastLoadRelease();

            if (temporalLoadRelease != null && temporalLoadRelease.IdLoad > 0)
            {
                idLoad = temporalLoadRelease.IdLoad;
                idLoad = idLoad + 1;
                LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(TemporalLoadRelease), idLoad);
            }
            else
            {
                idLoad = 1;
                LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(TemporalLoadRelease), idLoad);
            }
                
            return idLoad;
        }

        /// <summary>
        /// Fills three result areas from three DAL queries on the same load id. The grid shows the
        /// loaded releases and is hidden with its table when there are none. lblMensajes lists
        /// releases from SelectReleasesNotFounded and lblMensajesNotAllow lists those from
        /// SelectReleasesNotAllowLoad, each inserted into a resource format string or cleared when
        /// empty.
        /// </summary>
        protected void getReleasesLoaded(int idLoad)
        {
            TemporalLoadReleaseDAL LoadReleaseDAL = new TemporalLoadReleaseDAL();
            TemporalLoadRelease loadRelease = new TemporalLoadRelease();
            IList<TemporalLoadRelease> loadRelReleases = new List<TemporalLoadRelease>();
            IList<TemporalLoadRelease> loadRelReleasesNF = new List<TemporalLoadRelease>();
            IList<TemporalLoadRelease> loadRelReleasesNL = new List<TemporalLoadRelease>();
            TemporalLoadRelease searchParameters = new TemporalLoadRelease();

            searchParameters.IdLoad = idLoad;
            loadRelReleases = LoadReleaseDAL.SelectLoadedReleases(searchParameters);

             if (loadRelReleases.Count > 0)
                {
                    grdRelease.DataSource = loadRelReleases;
                    grdRelease.DataBind();
                    grdRelease.Visible = true;
                    tableGrdRelease.Visible = true;
                }
                else
                {
                    grdRelease.Visible = false;
                    tableGrdRelease.Visible = false;
                }

            loadRelReleasesNF = LoadReleaseDAL.SelectReleasesNotFounded(searchParameters);
            if (loadRelReleasesNF.Count > 0)
            {
                string ReleaseNotUpdated = string.Empty;
                // Builds a comma list with no spaces; for example release numbers A1, B2 and C3
                // become A1,B2,C3, and the empty-string check decides whether a comma goes in
                // front.
                foreach (TemporalLoadRelease tempReleaseLoad in loadRelReleasesNF)
                {
                    if (ReleaseNotUpdated == string.Empty)
                        ReleaseNotUpdated = tempReleaseLoad.ReleaseNumber;
                    else
                        ReleaseNotUpdated = ReleaseNotUpdated + "," + tempReleaseLoad.ReleaseNumber;
                }
                // Replaces any validation text that was in lblMensajes.
                lblMensajes.Text = string.Format(Resources.SupplyTrack.ReleaseOrdersNotUpdated, ReleaseNotUpdated);
            }
            else
                lblMensajes.Text = string.Empty;

            loadRelReleasesNL = LoadReleaseDAL.SelectReleasesNotAllowLoad(searchParameters);
            if (loadRelReleasesNL.Count > 0)
            {
                string ReleaseNotUpdated2 = string.Empty;
                foreach (TemporalLoadRelease tempReleaseLoad in loadRelReleasesNL)
                {
                    if (ReleaseNotUpdated2 == string.Empty)
                        ReleaseNotUpdated2 = tempReleaseLoad.ReleaseNumber;
                    else
                        ReleaseNotUpdated2 = ReleaseNotUpdated2 + "," + tempReleaseLoad.ReleaseNumber;
                }
                lblMensajesNotAllow.Text = string.Format(Resources.SupplyTrack.ReleaseOrdersNotAllowLoad, ReleaseNotUpdated2);
            }
            else
                lblMensajesNotAllow.Text = string.Empty;
        }

        /// <summary>
        /// This event paged Grid when the buttons are clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdRelease_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
             LoginInfo loginInfo = getLoginInfo();
            try
            {
       
                // The page index has to be set before rebinding so that the DataBind inside
                // getReleasesLoaded shows the requested page.
                grdRelease.PageIndex = e.NewPageIndex;
                getReleasesLoaded(1);
            }
            catch (SupplyTrackValidationException ex)
            {
               // Only validation exceptions are wrapped, together with the connection string,
               // login and request URL; any other exception propagates unchanged.
               throw new SupplyTrackUnhandledException(ex, ApplicationSettings.ConnectionString, loginInfo.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
        /// <summary>
        /// Runs on each load of the update panel and keeps the location list in step with the
        /// supplier search control. hdnSupplier holds the supplier id the list was last filled for,
        /// so the list is rebuilt only when that id changes and the user's location choice survives
        /// other postbacks. With no supplier (id not above 0) the list is reset to the placeholder
        /// and the part model control is cleared.
        /// </summary>
        protected void updatepanelrelease_Load(object sender, EventArgs e)
        {
            try
            {
                if (CtrlSearchSupplier.ObjectId > 0)
                {
                    if (hdnSupplier.Value != CtrlSearchSupplier.ObjectId.ToString())
                    {
                        hdnSupplier.Value = CtrlSearchSupplier.ObjectId.ToString();
                        LoginInfo loginInfo = getLoginInfo();

                        UbicacionDAL UbicacionDAl = new UbicacionDAL();
                        UbicacionFinder searchParameters = new UbicacionFinder();
                        IList<Ubicacion> Ubicaciones = new List<Ubicacion>();

                        searchParameters.IdEntidad = CtrlSearchSupplier.ObjectId;
                        Ubicaciones = UbicacionDAl.SelectLocationByEntityDropList(searchParameters);

                        // Clearing before binding avoids duplicate entries; the -1 placeholder has
                        // to be inserted after DataBind, at index 0, because binding replaces the
                        // items.
                        ddlSupplierLocationNumber.Items.Clear();
                        ddlSupplierLocationNumber.DataValueField = "IdUbicacion";
                        ddlSupplierLocationNumber.DataTextField = "NumeroUbicacion";
                        ddlSupplierLocationNumber.DataSource = Ubicaciones;
                        ddlSupplierLocationNumber.DataBind();

                        ddlSupplierLocationNumber.Items.Insert(0, new ListItem("(------)", "-1"));
                        ddlSupplierLocationNumber.SelectedIndex = 0;

                        lblMensajes.Text = string.Empty;
                        // Restricts the part model search control to the chosen supplier through
                        // its IdProveedor filter.
                        spmPartModel.FilterParameters["IdProveedor"] = int.Parse(hdnSupplier.Value);
                    }
                }
                else
                {
                    ddlSupplierLocationNumber.Items.Clear();
                    ddlSupplierLocationNumber.Items.Insert(0, new ListItem("(------)", "-1"));
                   
                    ddlSupplierLocationNumber.DataBind();
                    ddlSupplierLocationNumber.SelectedIndex = 0;
                    spmPartModel.Clear();
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                lblMensajes.Text = Ex.Message;
            }
        }



        /// <summary>
        /// Handles the part model search result: a found object with no exception fills the
        /// control. Otherwise lblMensajes shows the exception message passed through
        /// getSupplyTrackErrorMessage, or the PartNotFound resource when nothing was found.
        /// </summary>
        protected void spmPartModel_Validated(object sender, SupplyTrack.WEB.UserControls.SupplyTrackSearchControlEventArgs<SupplyTrack.Objects.ParteModelo> e)
        {
            try
            {
                if (e.Exception == null && e.ObjectFound)
                {
                    spmPartModel.Fill(e.SupplyTrackObject);
                 }
                else
                {
                    string msgError = string.Empty;
                    if (e.Exception != null)            
                        msgError = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        msgError = Resources.Errors.PartNotFound;
                    lblMensajes.Text = msgError;
                    
                 }
            }
            catch (SupplyTrackValidationException Ex)
            {
                lblMensajes.Text = getSupplyTrackErrorMessage(Ex.Message);
            }
        }
       
    
    }
}
