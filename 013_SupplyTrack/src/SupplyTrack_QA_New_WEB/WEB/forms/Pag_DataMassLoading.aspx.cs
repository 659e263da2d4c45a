/*
 * Code-behind for a mass data loading page. It turns each detail row of a stored processing file
 * into a process object of the class matching that row's process type, registers the objects with
 * ProcessFileControl, and lets the user start, pause or cancel the run through ProcessingFilesBLL.
 * Each start, pause and cancel handler reads IdProcessingFile from the query string, rebuilds the
 * registrations through addProcessFileControl, acts on the stored statuses, refreshes the page and
 * then sets which of the three buttons stay enabled. The page also streams a server file to the
 * browser as a download, and handles table search and grid paging.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.UserControls;
using SupplyTrackWeb;
using SupplyTrack.BLL;
using System.IO;
using SupplyTrack.Enums;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page to handle the DataMassLoading
    /// </summary>
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Add process file control
        /// </summary>
        /// <param name="IdProcessingFile">Int</param>
        private void addProcessFileControl(int IdProcessingFile)
        {
            // The BLL is built from the current login, then used to read both the processing file
            // header and its list of detail rows for the same id.
            ProcessingFilesBLL _processingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            // The header supplies only IdCompany, which is copied onto every process object built
            // below.
            ProcessingFiles processingFile = _processingFileBLL.SelectProcessingFilesById(IdProcessingFile);
            IList<ProcessingFilesDetails> processingFilesList = _processingFileBLL.SelectProcessingFilesList(IdProcessingFile);
            // With no detail rows, nothing is registered and the method returns without touching
            // ProcessFileControl.
            if (processingFilesList.Count > 0)
            {
                foreach (ProcessingFilesDetails pfD in processingFilesList)
                {
                    SupplyTrack.Tools.AbstractProcessFile process = null;
                    // Picks the concrete AbstractProcessFile subclass from the detail's
                    // ProcessType string. A C# string switch matches exactly and case-sensitively,
                    // so "Invoice" gives InvoiceProcessFile while "InvoiceDetail" gives
                    // InvoiceDetailsProcessFile. Adding a new load type means adding a case here.
                    switch (pfD.ProcessType)
                    {
                        case "Actual_BOM":
                            process = new SupplyTrack.DataMassLoading.MaterialStructureActualProcessFile();
                            break;
                        case "InventoryAdjusments":
                            process = new SupplyTrack.DataMassLoading.InventoryAdjustmentProcessFile();
                            break;
                        case "ConsumptionOrders":
                            process = new SupplyTrack.DataMassLoading.ConsumptionsOrderProcessFile();
                            break;
                        case "MaterialVariances":
                            process = new SupplyTrack.DataMassLoading.MaterialVariancesProcessFile();
                            break;
                        case "PartsByProductionLine":
                            process = new SupplyTrack.DataMassLoading.PartsByProductionLineProcessFile();
                            break;
                        case "MaterialTargetQuantities":
                            process = new SupplyTrack.DataMassLoading.MaterialTargetQuantities();
                            break;
                        case "PartsGroup":
                            process = new SupplyTrack.DataMassLoading.PartsGroupProcessFile();
                            break;
                        case "MaterialGroup":
                            process = new SupplyTrack.DataMassLoading.MaterialGroupProcessFile();
                            break;
                        case "ConsumptionsByInvoice":
                            process = new SupplyTrack.DataMassLoading.ActualBOMByInvoiceProccesFile();
                            break;
                        case "PermisosXMaterial":
                            process = new SupplyTrack.DataMassLoading.PermisosXMaterialProcessFile();
                            break;
                        case "IdentificadoresXMaterial":
                            process = new SupplyTrack.DataMassLoading.IdentificadoresXMaterialProcessFile();
                            break;
                        case "RelInvoicesToPedimento":
                            process = new SupplyTrack.DataMassLoading.RelInvoiceToPedimento();
                            break;
                        case "EntryNumbers":
                            // This case builds its class from the SupplyTrack.Objects namespace,
                            // while the other cases use SupplyTrack.DataMassLoading.
                            process = new SupplyTrack.Objects.EntryNumberProcessFile();
                            break;
                        case "Invoice":
                            process = new SupplyTrack.DataMassLoading.InvoiceProcessFile();
                            break;
                        case "InvoiceDetail":
                            process = new SupplyTrack.DataMassLoading.InvoiceDetailsProcessFile();
                            break;
                        case "UpdateMaterialDescriptionSpanish":
                            process = new SupplyTrack.DataMassLoading.UpdateMaterialDescriptionSpanishProcessFile();
                            break;
                        case "MaterialSubstitute":
                            process = new SupplyTrack.DataMassLoading.MaterialSubstituteProcessFile();
                            break;
                        case "Standard_BOM":
                            process = new SupplyTrack.DataMassLoading.StandardBOMProcessFile();
                            break;
                        case "Materials":
                            process = new SupplyTrack.DataMassLoading.MaterialProcessFile();
                            break;
                        case "MaterialsXSupplierCustomer":
                            process = new SupplyTrack.DataMassLoading.MaterialsSupplierCutomerProcessFile();
                            break;
                        case "Order":
                            process = new SupplyTrack.DataMassLoading.OrderProcessFile();
                            break;
                        case "OrderDetail":
                            process = new SupplyTrack.DataMassLoading.OrderDetailProcessFile();
                            break;
                        case "InventarioFisico":
                            process = new SupplyTrack.DataMassLoading.InventarioFisicoProcessFile();
                            break;
                        case "ConsumptionsByScrap":
                            process = new SupplyTrack.DataMassLoading.ConsumptionsByScrapProcessFile();
                            break;
                        case "UnitsOfMeasure":
                            process = new SupplyTrack.DataMassLoading.UnitsOfMeasureProcessFile();
                            break;
                        case "UOMConversions":
                            process = new SupplyTrack.DataMassLoading.UOMConversionsProcessFile();
                            break;
                        case "PrepedimentoHeader":
                            process = new SupplyTrack.DataMassLoading.PrepedimentoHeaderProcessFile();
                            break;
                        case "TransferProof":
                            process = new SupplyTrack.DataMassLoading.TransferProofProcessFile();
                            break;
                        case "TransferProofDetail":
                            process = new SupplyTrack.DataMassLoading.TransferProofDetailProcessFile();
                            break;
                        case "Partidas":
                            process = new SupplyTrack.DataMassLoading.PartidasProcessFile();
                            break;
                        case "TransferProofSettling":
                            process = new SupplyTrack.DataMassLoading.TransferProofSettlingProcessFile();
                            break;
                        case "Entities":
                            process = new SupplyTrack.DataMassLoading.EntitiesProcessFile();
                            break;
                        case "Locations":
                            process = new SupplyTrack.DataMassLoading.LocationsProcessFile();
                            break;
                        case "ComentariosXPartida":
                            process = new SupplyTrack.DataMassLoading.ComentariosXPartidaProcessFile();
                            break;
                        case "InfoLayoutSAAIM3FTP":
                            process = new SupplyTrack.DataMassLoading.InfoLayoutSAAIM3FTPProcessFile();
                            break;
                        case "InvoiceXImportExportForm":
                            process = new SupplyTrack.DataMassLoading.InvoiceXImportExportFormProcessFile();
                            break;
                        case "FacturaPedimentoA24":
                            process = new SupplyTrack.DataMassLoading.FacturaPedimentoA24ProcessFile();
                            break;
                        case "NumerosPedimento":
                            process = new SupplyTrack.DataMassLoading.NumeroPedimentoProcessFile();
                            break;
                        case "IdentificadoresXFraccion":
                            process = new SupplyTrack.DataMassLoading.IdentificadoresXFraccionProcessFile();
                            break;
                        case "NormasXFraccion":
                            process = new SupplyTrack.DataMassLoading.NormasXFraccionProcessFile();
                            break;
                        case "FraccionesxMateriales":
                            process = new SupplyTrack.DataMassLoading.FraccionesxMaterialesProcessFile();
                            break;
                    }
                    // Copies the detail's ids, hit and processed-record counters and file
                    // reference onto the process, plus the login's user, company, culture and
                    // rights. IdCompany comes from the file header, while liIdCompany comes from
                    // the login, so the two can differ.
                    process.IdProcess = pfD.IdProcessingFile;
                    process.Hits = pfD.Hits;
                    process.liLogin = getLoginInfo().Login;
                    process.liIdCompany = getLoginInfo().IdCompany;
                    process.liCulture = getLoginInfo().Culture;
                    process.liRights = getLoginInfo().Rights;
                    process.IdCompany = processingFile.IdCompany;
                    process.IdTableByProcessType = pfD.IdTableByProcessType;
                    process.ProcessedRecords = pfD.ProcessedRecords;
                    process.ProcessingFile = pfD.ProcessingFile;
                    process.IdProcessDetail = pfD.IdProcessingFilesDetails;
                    // A process is added only when none is registered yet under this detail id, so
                    // repeated calls from every button handler add no duplicates. An existing
                    // entry is kept as it is and does not receive the freshly read counters.
                    if (ProcessFileControl.Get(pfD.IdProcessingFilesDetails) == null)
                    {
                        ProcessFileControl.Add(process);
                    }
                }
            }
        }

        /// <summary>
        /// Button where start the process in the page
        /// </summary>
        /// <param name="sender">Object send send</param>
        /// <param name="e">EventArgs to event</param>
        public void Start_OnClick(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a missing query value into 0 and throws FormatException on
            // non-numeric text.
            idProcessingFile = System.Convert.ToInt32(Request.QueryString["IdProcessingFile"]);

            ProcessingFilesBLL _processingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            // Registration must come before GetProcess so that the list returned for this file
            // contains its processes, even on a fresh request.
            addProcessFileControl(idProcessingFile);
            IList<SupplyTrack.Tools.AbstractProcessFile> processList = ProcessFileControl.GetProcess(idProcessingFile);

            // When IdTableXProcessType parses to 15, RunProcessFile receives true as its last
            // argument; for any other value, or null, it receives false. int.Parse throws if the
            // value is set but not numeric.
            if(IdTableXProcessType != null && int.Parse(IdTableXProcessType) == 15)
            {
                _processingFileBLL.RunProcessFile(processList, HttpContext.Current, idProcessingFile, true);
            }
            else
            {
                _processingFileBLL.RunProcessFile(processList, HttpContext.Current, idProcessingFile, false);
            }
            // Reloads the page data for the file after the run call, so the displayed progress
            // reflects the new state.
            RefreshPage(idProcessingFile);

            #region Estados del boton
            // After starting, start is disabled while pause and cancel become available.
            btnSart.Enabled = false;
            btnPause.Enabled = true;
            btnCancel.Enabled = true;
            #endregion
        }

        /// <summary>
        /// Button for paused process
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs to event</param>
        public void Paused_OnClick(object sender, EventArgs e)
        {
            // Same query-string id reading as the start handler, with 0 when the parameter is
            // absent.
            idProcessingFile = System.Convert.ToInt32(Request.QueryString["IdProcessingFile"]);

            ProcessingFilesBLL _processingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            // Registers the processes for this file before any status change, keeping
            // ProcessFileControl in step with the stored details.
            addProcessFileControl(idProcessingFile);
            // The detail rows are read fresh from the store so the status check below uses current
            // values.
            IList<ProcessingFilesDetails> processingDetails = _processingFileBLL.SelectProcessingFilesList(idProcessingFile);
            if (processingDetails.Count > 0)
            {
                foreach (ProcessingFilesDetails pfDetail in processingDetails)
                {
                    // Only the first detail that is neither COMPLETE nor CANCEL is set to PAUSED,
                    // because the break stops the loop. For details in the order complete,
                    // pending, pending, only the second one is paused.
                    if (ProcessStatusTool.GetEnum(pfDetail.ProcessStatusType) != ProcessStatusType.COMPLETE
                        && ProcessStatusTool.GetEnum(pfDetail.ProcessStatusType) != ProcessStatusType.CANCEL)
                    {
                        _processingFileBLL.UpdateStatusProcess(pfDetail.IdProcessingFilesDetails, ProcessStatusType.PAUSED);
                        break;
                    }
                }
            }
            // Refresh runs even when no detail was eligible for pausing.
            RefreshPage(idProcessingFile);

            #region Estados del boton
            // After pausing, start is enabled again so the run can resume, and cancel stays
            // available.
            btnSart.Enabled = true;
            btnPause.Enabled = false;
            btnCancel.Enabled = true;
            #endregion
        }

        /// <summary>
        /// Button for cancel process
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs to event</param>
        public void Cancel_OnClick(object sender, EventArgs e)
        {
            // Same query-string id reading as the other handlers.
            idProcessingFile = System.Convert.ToInt32(Request.QueryString["IdProcessingFile"]);

            ProcessingFilesBLL _processingFileBLL = new ProcessingFilesBLL(getLoginInfo());
            // Here the details are read before the processes are registered, the reverse of the
            // pause handler's order.
            IList<ProcessingFilesDetails> processingDetails = _processingFileBLL.SelectProcessingFilesList(idProcessingFile);
            addProcessFileControl(idProcessingFile);
            if (processingDetails.Count > 0)
            {
                foreach (ProcessingFilesDetails pfDetail in processingDetails)
                {
                    // Unlike pause, there is no break: every detail that is not COMPLETE gets a
                    // cancel status, including ones already cancelled.
                    if (ProcessStatusTool.GetEnum(pfDetail.ProcessStatusType) != ProcessStatusType.COMPLETE)
                    {
                        ProcessStatusType pST = ProcessStatusTool.GetEnum(pfDetail.ProcessStatusType);
                        // A paused detail is cancelled through two separate writes: one on the
                        // detail row and one on the file header, both carrying the cancel code.
                        // Any other non-complete detail goes through UpdateStatusProcess instead.
                        if (pST == ProcessStatusType.PAUSED)
                        {
                            // A new detail object is filled with only its ids and the cancel
                            // status code, which is all UpdateStatusProcessDetails is given here.
                            ProcessingFilesDetails pfD = new ProcessingFilesDetails();
                            pfD.IdProcessingFilesDetails = pfDetail.IdProcessingFilesDetails;
                            pfD.IdProcessingFile = pfDetail.IdProcessingFile;
                            pfD.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.CANCEL);

                            // The header object carries only the file id and the cancel code for
                            // UpdateStatusProcessBD.
                            ProcessingFiles pf = new ProcessingFiles();
                            pf.IdProcessingFile = idProcessingFile;
                            pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.CANCEL);

                            _processingFileBLL.UpdateStatusProcessDetails(pfD);
                            _processingFileBLL.UpdateStatusProcessBD(pf);
                        }
                        else {
                            // Non-paused, non-complete details are cancelled through the same call
                            // that the pause handler uses to pause.
                            _processingFileBLL.UpdateStatusProcess(pfDetail.IdProcessingFilesDetails, ProcessStatusType.CANCEL);
                        }
                    }
                }
            }
            #region Estados del boton
            // After a cancel all three buttons are disabled, and the page data is refreshed last.
            btnCancel.Enabled = false;
            btnPause.Enabled = false;
            btnSart.Enabled = false;
            RefreshPage(idProcessingFile);
            #endregion
        }
        /// <summary>
        /// Button new
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="args">EventArg to event</param>
        public void BtnNew_Onclick(object sender, EventArgs args)
        {
            // Redirects to the same page without a query string, so it opens with no
            // IdProcessingFile selected.
            Response.Redirect("~/WEB/forms/Pag_DataMassLoading.aspx");
        }

        public void BtnSearch_OnClick(object sender, EventArgs args)
        {
            // Sends the user to the separate search page for mass loading files.
            Response.Redirect("~/WEB/forms/Pag_SearchDataMassLoading.aspx");
        }
        /// <summary>
        /// Call csv response write file
        /// </summary>
        /// <param name="path">path of csv</param>
        private void sendCSVFile(string path)
        {
            // Obtener la ruta física del archivo en el servidor
            string filePath = Server.MapPath(path);

            // Verifica si el archivo existe
            if (!File.Exists(filePath))
            {
                // A missing file gets a 404 status and the response is ended with no body.
                Response.StatusCode = 404;
                Response.End();
                return;
            }

            // Errors raised while opening or streaming the file are caught below and reported with
            // a 500 status.
            try
            {
                // Configurar la respuesta como un archivo descargable
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // Any already buffered output and headers are dropped so the response holds
                    // only the file bytes and the headers set next.
                    Response.Clear();
                    Response.ClearHeaders();
                    Response.Buffer = true;

                    // A generic binary content type, combined with the attachment disposition,
                    // makes the browser save the file instead of displaying it.
                    Response.ContentType = "application/octet-stream";
                    // The download name is just the file name from the mapped path, so no server
                    // folder is exposed in the header.
                    Response.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}\"", Path.GetFileName(filePath)));
                    // Content-Length is the file's byte size, letting the client know the total
                    // before the data arrives.
                    Response.AddHeader("Content-Length", fs.Length.ToString());

                    // Buffer para lectura en bloques
                    byte[] buffer = new byte[4096];
                    // The file is copied in blocks of up to 4096 bytes. A 10,000-byte file is
                    // written as 4096, 4096 and 1808 bytes, and the fourth Read returns 0, ending
                    // the loop.
                    int bytesRead;

                    // Leer y escribir bloques de datos
                    while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Only bytesRead bytes are written, so the last, shorter block does not
                        // send stale buffer contents.
                        Response.OutputStream.Write(buffer, 0, bytesRead);
                        // Each block is flushed right away so data reaches the client
                        // progressively.
                        Response.Flush();

                        // Checked after every block, so the loop stops once the client has
                        // disconnected instead of reading the rest of the file.
                        if (!Response.IsClientConnected)
                        {
                            break; // Si la conexión se perdió, detener
                        }
                    }
                }

                // Finalizar la respuesta correctamente
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            catch (Exception ex)
            {
                // Manejo de errores
                Response.StatusCode = 500;
                // The exception message is written into the response body after setting the 500
                // status, and the response is then ended.
                Response.Write("Error al descargar el archivo: " + ex.Message);
                Response.End();
            }
        }
        /// <summary>
        /// Para la busqueda por letras ingresadas en los Tablas
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArg</param>
        public void Search_Onclick(object sender, EventArgs e)
        {
            // Delegates to searchTables, which applies the text typed into the search box to the
            // tables.
            searchTables();
        }

        protected void grdDataMassLoading_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding, otherwise the grid would show the
            // old page again.
            grdDataMassLoading.PageIndex = e.NewPageIndex;
            // The processing file id comes from the progress bar control here, not from the query
            // string as in the button handlers.
            var ProcessingFileID = this.stcProgressBar.IdProcessingFile;
            // With an empty or blank search box the whole table for the file is reloaded;
            // otherwise searchTables runs again so that paging keeps the filtered results.
            if (string.IsNullOrWhiteSpace(txbSearch.Text))
            {
                dataMassLoadingTable(ProcessingFileID);
            }
            else
            {
                searchTables();      
            }

        }
    }
}
