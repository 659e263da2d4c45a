/*
 * Business logic for file-processing jobs: a parent ProcessingFiles record with detail rows, whose
 * in-memory AbstractProcessFile objects are looked up through ProcessFileControl. RunProcessFile
 * starts one background thread that runs the given processes in order. It queues each one behind a
 * global limit on concurrent processes and a per-type permission, and it stops once the parent is
 * paused or cancelled. Status changes go through UpdateStatusProcess, which applies the in-memory
 * status rules and then writes the detail row and the parent row. After each run,
 * ActualizaPesosCabecera may recompute invoice header weights; the other methods forward to
 * ProcessingFilesDAL.
 */
using System;

using System.Data;


using System.Web;

using System.Collections.Generic;

using System.Collections;


using System.Threading;



using SupplyTrack.DAL;

using SupplyTrack.Objects;

using SupplyTrack.Exceptions;

using SupplyTrack.Tools;

using SupplyTrack.Enums;



namespace SupplyTrack.BLL

{
    public class ProcessingFilesBLL : GenericBLL<ProcessingFiles, ProcessingFilesDAL, int, ProcessingFilesFinder>

    {



        /// <summary>
        /// One DAL instance shared by most methods. UpdateStatusProcessBD and UpdateStatusProcess
        /// create their own instead.
        /// </summary>
        private ProcessingFilesDAL processingFilesDAL = new ProcessingFilesDAL();



        #region Constructors

		public ProcessingFilesBLL(LoginInfo li)

            : base(li)

        {

        }

        #endregion





        #region InheritedMethods



        public ProcessingFiles SelectProcessingFilesById(int IdProcessingFile)

        {

            ProcessingFiles _objProcessingFile = new ProcessingFiles();

            _objProcessingFile = processingFilesDAL.Select(IdProcessingFile);

            return _objProcessingFile;

        }



        public IList<ProcessingFiles> SelectProcessingFiles(ProcessingFilesFinder objProcessingFiles)

        {

            return processingFilesDAL.Select(objProcessingFiles);

        }



        public IList<ProcessingFiles> GetActiveProcessingFiles(ProcessingFilesFinder lstActiveProcessingFiles)

        {

            return processingFilesDAL.GetActiveProcessingFile(lstActiveProcessingFiles);

        }



        public ProcessingFiles GetProcessingFile(ProcessingFilesFinder objProcessingFIle)

        {

            return processingFilesDAL.GetProcessingFile(objProcessingFIle);

        }



        public void UpdateStatusProcessBD(ProcessingFiles objProcessingFile)

        {

            ProcessingFilesDAL _objProcessingFilesDAL = new ProcessingFilesDAL();

            // Both timestamps are set to UTC now before the parent row is written, so callers need
            // not fill them in.
            objProcessingFile.LastModificationDateUTC = DateTime.UtcNow;

            objProcessingFile.LastStatusChangedUTC = DateTime.UtcNow;

            _objProcessingFilesDAL.UpdateStatusParent(objProcessingFile);

        }



        public void UpdateStatusProcess(int IdProcessingFile, ProcessStatusType p_StatusProcessType)

        {

            // Looks up the live in-memory process for the id, so the status rules are checked
            // against that object, not against the database.
            AbstractProcessFile _abstractProcessFile = ProcessFileControl.Get(IdProcessingFile);

            try

            {

                // Cancelled and Completed are terminal: any requested change away from them raises
                // InvalidChangeOfStatus.
                if (_abstractProcessFile.CurrentStatus != ProcessStatusType.Cancelled && _abstractProcessFile.CurrentStatus != ProcessStatusType.Completed)

                {

                    // SetStatus may reject a transition with InvalidOperationException, which the
                    // catch below turns into a validation exception.
                    _abstractProcessFile.SetStatus(p_StatusProcessType);



                    ProcessingFiles _processingFile = new ProcessingFiles();

                    ProcessingFilesDAL _processingFileDAL = new ProcessingFilesDAL();



                    // Both rows receive the status string read after SetStatus has run, so the
                    // database matches the in-memory object.
                    _processingFile.ProcessStatusSTR = _abstractProcessFile.CurrentStatusString;

                    _processingFile.IdProcessingFile = _abstractProcessFile.IdProcess;

                    _processingFile.LastModificationDateUTC = DateTime.UtcNow;

                    _processingFile.LastStatusChangedUTC = DateTime.UtcNow;                



                    ProcessingFilesDetails objParam = new ProcessingFilesDetails();

                    objParam.IdProcessingFilesDetails = _abstractProcessFile.IdProcessDetail;

                    objParam.IdProcessingFile = _abstractProcessFile.IdProcess;

                    objParam.ProcessStatusSTR = _abstractProcessFile.CurrentStatusString;



                    // The detail row is written first, then the parent row.
                    _processingFileDAL.UpdateStatusProcessDetails(objParam);

                    _processingFileDAL.UpdateStatusParent(_processingFile);

                }

                else

                {

                    throw new SupplyTrackValidationException("InvalidChangeOfStatus");

                }

            }

            catch (InvalidOperationException ex)

            {

                // Keeps the message and nests the original exception, so callers see a validation
                // error rather than an unhandled one.
                throw new SupplyTrackValidationException(ex.Message, ex);

            }

        }



        public IList<ProcessingFiles> SelectTablesByIdProcessType(ProcessingFilesFinder objProcessingFile)

        {

            return processingFilesDAL.SelectTablesByIdProcessType(objProcessingFile);

        }



        /// <summary>
        /// Runs the given processes one after another on a single background thread and returns at
        /// once without waiting. lstAbstractProcessFile must not be empty, because its first
        /// element supplies the parent id. isFactura and idProcessingFile drive the weight
        /// recalculation after each run.
        /// </summary>
        public void RunProcessFile(IList<AbstractProcessFile> lstAbstractProcessFile, System.Web.HttpContext context, int idProcessingFile, bool isFactura)

        {

            Thread th = new Thread(delegate()

            {

                bool isRunning = false;

                bool Continue = true;

                // Copies the request context onto the worker thread so code that reads
                // HttpContext.Current, such as the exception wrapping in the BLLs, still finds
                // one.
                HttpContext.Current = context;



                // Without this the worker would use the default thread culture instead of the
                // user's culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(this.li.Culture);



                // The parent is marked as started once, using the first item's IdProcess; an empty
                // list throws here.
                processingFilesDAL.StartStatusParent(lstAbstractProcessFile[0].IdProcess);

                foreach (AbstractProcessFile objAbstractProcessFile in lstAbstractProcessFile)
                {
                    ProcessingFiles objProcessingFiles = this.SelectProcessingFilesById(objAbstractProcessFile.IdProcess);
                    if (objProcessingFiles != null)
                    {
                        // Continue is never set back to true, so once the parent is Paused or
                        // Cancelled every remaining item is skipped. Each skipped item is still
                        // disposed by the using block.
                        if (objProcessingFiles.ProcessStatusType == "Paused" || objProcessingFiles.ProcessStatusType == "Cancelled")
                        {
                            Continue = false;
                        }
                    }
                    // Disposes each process at the end of its turn, whether it ran or was skipped.
                    using (AbstractProcessFile process = objAbstractProcessFile)
                    {
                        // Waits while the running count is at the configured limit or this process
                        // type may not run yet, polling once a second. Example: with a limit of 2
                        // and two processes running, this item waits until one of them finishes.
                        while (Global.CountOfRunningProcesses >= ApplicationSettings.ALLOWED_THREADS_IN_PROCESSINGFILES
                            || !ProcessFileControl.CanRunProcessType(objAbstractProcessFile.IdTableByProcessType))
                        {
                            // isRunning is declared outside the foreach, so the Queue status is
                            // written at most once for the whole batch, for the first item that
                            // has to wait.
                            if (!isRunning)
                            {
                                this.UpdateStatusProcess(objAbstractProcessFile.IdProcessDetail, ProcessStatusType.Queue);
                                isRunning = true;
                            }
                            // Re-reading the parent on each pass lets a pause or cancel issued
                            // during the wait stop this item.
                            ProcessingFiles objProcessingFil = this.SelectProcessingFilesById(objAbstractProcessFile.IdProcess);
                            ProcessStatusType statustype = ProcessStatusTool.GetEnum(objProcessingFil.ProcessStatusType);
                            if (statustype == (ProcessStatusType.Cancelled) || statustype == ProcessStatusType.Paused)
                            {
                                Continue = false;
                                break;
                            }
                            Thread.Sleep(1000);
                        }

                        if (Continue)
                        {
                            // The counter is raised before Run and lowered after it, so other
                            // threads count this slot as taken while the process runs.
                            ProcessFileControl.IncrementRunningProcessesCounter();
                            this.UpdateStatusProcess(objAbstractProcessFile.IdProcessDetail, ProcessStatusType.Running);
                            objAbstractProcessFile.Run();
                            ProcessFileControl.DecrementRunningProcessesCounter();

                            // Header weights are recalculated after every item that runs, not once
                            // at the end of the batch.
                            this.ActualizaPesosCabecera(isFactura, idProcessingFile);
                        }
                    }
                }
            });
            th.Start();
        }



        /// <summary>
        /// Recomputes header gross and net weights for every invoice number linked to the
        /// processing file. It does so only when isFactura is true and the company's
        /// CalculateWeightBulks setting is on.
        /// </summary>
        public void ActualizaPesosCabecera(bool isFactura, int idProcessingFile)
        {
            #region Actualizar pesos cabecera
            if (isFactura)
            {

                foreach (string invoiceNumber in processingFilesDAL.SelectNumeroFactura(idProcessingFile))
                {

                    #region Definicion Variables
                    // A false tipoFactura takes the FacturaVenta path and a true one the
                    // FacturaCompra path. The invoice id is looked up from the same invoice
                    // number.
                    bool tipoFactura = new FacturaBLL(this.li).SelectTipoFactura(invoiceNumber);
                    int idInvoice = new FacturaBLL(this.li).SelectIdFactura(invoiceNumber);
                    #endregion

                    if (!tipoFactura)
                    {
                        SettingsBLL _sett = new SettingsBLL(this.li);
                        SupplyTrack.Objects.Settings _objSettings = _sett.SelectCompany(this.li.IdCompany);

                        // A missing settings record skips the update, just as a disabled setting
                        // does.
                        if (_objSettings != null && _objSettings.CalculateWeightBulks)
                        {
                            FacturaVenta _objFactura = new FacturaVenta();
                            FacturaVentaBLL objFacturaVentaBLL = new FacturaVentaBLL(this.li);
                            FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(this.li);

                            _objFactura.IdFactura = idInvoice;
                            // Both totals are sums over the invoice's detail lines, written to the
                            // header in one update.
                            _objFactura.TotalGrossWeight = objFacturaDetalleBLL.SelectSumaTotalPesoBruto(idInvoice);
                            _objFactura.TotalNetWeight = objFacturaDetalleBLL.SelectSumaTotalPesoNeto(idInvoice);
                            objFacturaVentaBLL.UpdateWeightHeader(_objFactura);
                        }
                    }
                    else
                    {
                        FacturaDetalleBLL objFacturaDetalleBLL = new FacturaDetalleBLL(this.li);
                        FacturaCompraBLL objFacturaCompraBLL = new FacturaCompraBLL(this.li);
                        SettingsBLL _sett = new SettingsBLL(this.li);
                        SupplyTrack.Objects.Settings _objSettings = _sett.SelectCompany(this.li.IdCompany);

                        // Same calculation as the sales branch, saved through the purchase-invoice
                        // update instead.
                        if (_objSettings != null && _objSettings.CalculateWeightBulks)
                        {
                            FacturaCompra _objFactura = new FacturaCompra();

                            _objFactura.IdFactura = idInvoice;
                            _objFactura.TotalGrossWeight = objFacturaDetalleBLL.SelectSumaTotalPesoBruto(idInvoice);
                            _objFactura.TotalNetWeight = objFacturaDetalleBLL.SelectSumaTotalPesoNeto(idInvoice);
                            objFacturaCompraBLL.UpdateWeightHeaderPurchaseInvoice(_objFactura);
                        }
                    }
                }
            }
            #endregion
        }



        /// <summary>

        /// UpdateProcessingFilesStatusByStatus

        /// </summary>

        /// <param name="objProcessingFile"></param>

        public void UpdateProcessingFilesStatusByStatus(ProcessingFilesFinder objProcessingFile)

        {

            processingFilesDAL.UpdateProcessingFilesStatusByStatus(objProcessingFile);

        }



        public void UpdateProcessingFileTotalRecords(ProcessingFilesDetails obj)

        {

            processingFilesDAL.UpdateProcessingFileTotalRecords(obj);

        }


        public void UpdateProcessingFileProcessedRecords(int idProcessingFile)
        {
            processingFilesDAL.UpdateProcessingFileProcessedRecords(idProcessingFile);

        }

        public ProcessingFilesDetails GetProcessingFileDetails(ProcessingFilesFinder obj)
        {

            ProcessingFilesDetails _objProcessingFileDetails = new ProcessingFilesDetails();

            _objProcessingFileDetails = processingFilesDAL.GetProcessingFileDetails(obj);



            return _objProcessingFileDetails;

        }



        public IList<ProcessingFilesDetails> SelectProcessingFilesList(int idProcessingFile)

        {

            IList<ProcessingFilesDetails> _lstProcessingFile = new List<ProcessingFilesDetails>();

            _lstProcessingFile = processingFilesDAL.SelectProcessingFilesList(idProcessingFile);

            return _lstProcessingFile;

        }



        public void UpdateStatusProcessDetails(ProcessingFilesDetails obj)

        {

            processingFilesDAL.UpdateStatusProcessDetails(obj);

        }



        /// <summary>

        /// SelectProcessingFilesDetail

        /// </summary>

        /// <returns></returns>

        public ProcessingFiles SelectProcessingFilesDetail(ProcessingFiles objProcessingFile)

        {

            ProcessingFiles _lstProcessingFile = new ProcessingFiles();

            _lstProcessingFile = processingFilesDAL.SelectProcessingFilesDetail(objProcessingFile);



            return _lstProcessingFile;

        }



        /// <summary>

        /// UpdateTotalRecordsInventarioFisico

        /// </summary>

        /// <param name="obj"></param>

        public void UpdateTotalRecordsInventarioFisico(ProcessingFiles obj)

        {

            processingFilesDAL.UpdateTotalRecordsInventarioFisico(obj);

        }



        /// <summary>

        /// UpdateProcessingFilesInventorioFisico

        /// </summary>

        /// <param name="obj"></param>

        public void UpdateProcessingFilesInventorioFisico(ProcessingFiles obj)

        {

            processingFilesDAL.UpdateProcessingFilesInventorioFisico(obj);

        }



        /// <summary>

        /// SelectStagingTable

        /// </summary>

        /// <returns></returns>

       public IList<DataMassLoadingStagingTable> SelectStagingTable(string stagingTable)

        {

            IList<DataMassLoadingStagingTable> lstStagingTable = new List<DataMassLoadingStagingTable>();

            // The staging table name is passed to the DAL unchanged.
            lstStagingTable = processingFilesDAL.SelectStagingTable(stagingTable);



            return lstStagingTable;

        }

        #endregion



    }

}
