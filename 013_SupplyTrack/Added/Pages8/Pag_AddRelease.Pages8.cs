// Written for the build: UploadFile, called by Pag_AddRelease's "RecoverFile" postback
// (src/Ralrino.V2/web/Forms/Pag_AddRelease.aspx.cs). Pop_LoadReleaseFromFile saves the Excel file under
// ~/SSIS/TempLoadReleaseDetails/Excel_Files/ and posts back "path|option" (option = its RadioButtonListOption value);
// the file is loaded the way Pag_AddReleaseOrderEvents loads it (registerAction / saveTmpExcel / showResultErrors):
// a load id is registered, the release-detail SSIS package is run for this release, then the release is reloaded and
// the load errors (if any) are shown in Pop_ErrorsResultsLayoutLoaded.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.UI;
using Microsoft.SqlServer.Dts.Runtime;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddRelease
    {
        /// <summary>Loads the release events of the Excel file <paramref name="excelPath"/>; <paramref name="option"/>
        /// is the load option chosen in Pop_LoadReleaseFromFile (the first option adds, the other overwrites).</summary>
        private void UploadFile(string excelPath, string option)
        {
            int idLoad = registerAction();
            hdnIdLoad.Value = idLoad.ToString();
            if (saveTmpExcel(excelPath, idLoad, option))
            {
                loadRelease(true);
                bindEventsGrids();
            }
            showResultErrors(idLoad);
        }

        /// <summary>The id of the new load (last load + 1), logged as Pag_AddReleaseOrderEvents.registerAction does.</summary>
        private int registerAction()
        {
            TemporalLoadRelease lastLoad = new TemporalLoadReleaseDAL().SelectLastLoadRelease();
            int idLoad = (lastLoad != null && lastLoad.IdLoad > 0) ? lastLoad.IdLoad + 1 : 1;
            LogActionBLL.InsertLogAction(BLLAction.Insert, typeof(TemporalLoadRelease), idLoad);
            return idLoad;
        }

        /// <summary>Runs the release-detail SSIS package on the Excel file for this release's supplier, location, part
        /// and number. True when the package ran successfully.</summary>
        private bool saveTmpExcel(string excelPath, int idLoad, string option)
        {
            LoginInfo loginInfo = getLoginInfo();
            Microsoft.SqlServer.Dts.Runtime.Application ssisApp = new Microsoft.SqlServer.Dts.Runtime.Application();
            string packagePath = MapPath("~/SSIS/TempLoadReleaseDetails/" + ConfigurationManager.AppSettings["ReleaseDetailPackageName"]);
            Package ssisPackage = ssisApp.LoadPackage(packagePath, null, true);

            Ubicacion supplier = slSupplier.SupplyTrackObject;
            Ubicacion location = slOriginLocation.SupplyTrackObject;
            OrdenDetalle orderItem = soiOrderItem.SupplyTrackObject;

            Variables vars = ssisPackage.Variables;
            vars["IdLoad"].Value = idLoad;
            vars["IdCompany"].Value = loginInfo.IdCompany;
            vars["SupplierNumber"].Value = supplier != null ? supplier.NumeroEntidad : string.Empty;
            vars["Login"].Value = loginInfo.Login;
            vars["IdPart"].Value = orderItem != null ? orderItem.IdParte : -1;
            vars["Temporal"].Value = 0;
            vars["ReleaseNumber"].Value = txtReleaseNumber.Text;
            vars["SupplierLocationNumber"].Value = location != null ? location.NumeroUbicacion : string.Empty;
            vars["Overwrite"].Value = (option == null || option == "0") ? 0 : 1;

            ssisPackage.Connections["SourceConnectionExcel"].ConnectionString = @"Data Source=" + excelPath + ";Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;HDR=NO;IMEX=1\"";
            ssisPackage.Connections["DestinationConnectionOLEDB"].ConnectionString = ConfigurationManager.AppSettings["CNetDTS"];

            DTSExecResult result = ssisPackage.Execute();
            if (result == DTSExecResult.Success)
            {
                lblErrors.Text = Resources.SupplyTrack.FileWasSuccessfullySavedInTempTable;
                return true;
            }
            if (ssisPackage.Errors.Count > 0)
                lblErrors.Text = ssisPackage.Errors[0].Description;
            return false;
        }

        /// <summary>Opens the errors of the load, or deletes its temporal data when there are none.</summary>
        private void showResultErrors(int idLoad)
        {
            TemporalLoadReleaseDAL loadReleaseDAL = new TemporalLoadReleaseDAL();
            TemporalLoadRelease searchParameters = new TemporalLoadRelease();
            searchParameters.IdLoad = idLoad;
            IList<TemporalLoadRelease> errorResults = loadReleaseDAL.SelectErrorResults(searchParameters);
            if (errorResults.Count > 0)
            {
                string scriptWindow = "window.open('./Pop_ErrorsResultsLayoutLoaded.aspx?IdLoad=" + idLoad + "', 'searchOrderDetails', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "ResultsErrors", scriptWindow, true);
            }
            else
                loadReleaseDAL.PhysicalDeleteTemporalData(searchParameters);
        }
    }
}
