/*
 * Drains the staging rows of one uploaded material-variances file, one row at a time, and turns
 * each valid row into a material variance with a consumption. On each pass it re-reads the
 * processing file record, so a stop or cancel set elsewhere ends the loop before the next row. It
 * then validates the row and inserts the variance when no message was collected. After that it
 * writes the row's message and the running counters back. The loop relies on that write-back
 * removing the row from what the select returns; once nothing is left, the processing file is
 * marked Completed.
 */
using System;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using IProcessingFilesDAL = SupplyTrack.DAL.ProcessingFilesDAL;
using ProcessingFilesBLL = SupplyTrack.BLL.ProcessingFilesBLL;
using ProcessingFiles = SupplyTrack.Objects.ProcessingFiles;

namespace SupplyTrack.DataMassLoading
{
    public class MaterialVariancesProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            var loguser = LoginInfo.CurrentLoginInfo;
            var quedsto = new DataMassLoading_MaterialVariances();
            var materialVariancesDAL = new MaterialVariancesDAL();
            // Fetches the first pending staging row for this file; null means there is nothing to
            // do, so the loop is skipped and only the completion check runs.
            quedsto = materialVariancesDAL.SelectDataMassLoading_MaterialVariances(new DataMassLoading_MaterialVariances { IdProcessingFile = IdProcess });                  
            var pfHandlerBLL = new ProcessingFilesBLL(loguser);
            var pf = new ProcessingFiles();
            var parteModeloDAL = new ParteModeloDAL();
            var catalogoDAL = new CatalogoDAL();
            var materialVariancesBLL = new MaterialVariancesBLL(loguser);
            var pfHandlerDAL = new IProcessingFilesDAL();

            while (quedsto != null)
            {                
                decimal varianceQty = 0;
                string workOrder = null;
                string modifiedDate = null;
                string partNumber = null;

                string errormsg = null;
                // Each row starts as valid; every failed check below both clears this flag and
                // appends a message, and it is the message, not this flag, that decides whether
                // the variance is inserted.
                quedsto.IsValid = true;

                var parteModelo = new ParteModelo { IdCompania = IdCompany };
                var catalogo = new Catalogo();
                var consumptionOrder = new ConsumptionOrder();

                pf.IdProcessingFile = IdProcess;
                pf.ProcessType = "MaterialVariances";
                // Re-read on every pass, so the counters set below are written onto the freshest
                // copy and a status change made while the file runs is seen before the next row.
                pf = pfHandlerBLL.SelectProcessingFilesDetail(pf);

                #region Process Status
                var processStatus = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                // Breaking here leaves the current row and any later ones pending, so the
                // completion check after the loop finds a row and does not mark the file
                // Completed.
                if (processStatus == ProcessStatusType.Stopped || processStatus == ProcessStatusType.Canceled) { break; }
                #endregion

                try
                {
                    // A missing quantity is reported but processing goes on, so every problem with
                    // a row is collected into one message, each ending in <br>, and the quantity
                    // stays 0.
                    if (quedsto.VarianceQuantity.HasValue)
                        varianceQty = quedsto.VarianceQuantity.Value;
                    else
                    {
                        errormsg = errormsg + Resources.LogMessages.VarianceQtyMandatory + "<br>";
                        quedsto.IsValid = false;
                    }

                    if (!string.IsNullOrWhiteSpace(quedsto.WorkOrder))
                        workOrder = quedsto.WorkOrder;
                    else
                    {
                        errormsg = errormsg + Resources.LogMessages.WorkOrderNumberIsMandatory + "<br>";
                        quedsto.IsValid = false;
                    }

                    // The date is kept as a short date string in the current culture and parsed
                    // back when the variance is built, so the time of day is dropped: a row
                    // handled in the afternoon is stored at midnight of that day.
                    modifiedDate = DateTime.Now.ToShortDateString();
                    quedsto.ModifiedDate = modifiedDate;

                    partNumber = quedsto.PartNumber;
                    parteModelo.NumeroParteCompania = partNumber;
                    // A part number that is not found for the company gives 0 and is reported as
                    // invalid; only a positive id is stored on the row.
                    var partMaster = parteModeloDAL.SelectParteByIdCompany(parteModelo) == null ? 0 : parteModeloDAL.SelectParteByIdCompany(parteModelo).IdParte;

                    if (partMaster <= 0)
                    {
                        errormsg += Resources.LogMessages.InvalidPartNumber + ": " + partNumber + "<br>";
                        quedsto.IsValid = false;
                    }
                    else
                        quedsto.IdPart = partMaster;

                    // The unit comes from the row when it names one, looked up by name in catalog
                    // domain 15; otherwise it falls back to the part's default IdUMC, whose
                    // catalog name is written back onto the row.
                    if (!string.IsNullOrWhiteSpace(quedsto.UnitOfMeasurement))
                    {
                        catalogo.Name = quedsto.UnitOfMeasurement;
                        catalogo.IdDominio = 15;
                        catalogo = catalogoDAL.SelectCatalogoByNameAndDominio(catalogo);
                        if (catalogo != null)
                        {
                            if (catalogo.IdCatalogo > 0)
                            {
                                quedsto.UOM = catalogo.IdCatalogo;

                            }
                        }
                        else
                        {
                            // The {0} placeholder in the resource text is replaced with the unit
                            // name that was not found.
                            errormsg = errormsg + Resources.LogMessages.UnitofMeasureNotExist.Replace("{0}", quedsto.UnitOfMeasurement) + "<br>";
                            quedsto.IsValid = false;
                        }

                    }
                    else
                    {
                        parteModelo.IdParte = partMaster;
                        parteModelo = parteModeloDAL.SelectParteById(parteModelo);
                        if (parteModelo != null)
                        {
                            quedsto.UOM = parteModelo.IdUMC;
                            var unitOfMeasurementMaster = catalogoDAL.SelectObjCatalogo(new Catalogo() { IdCatalogo = parteModelo.IdUMC });
                            quedsto.UnitOfMeasurement = unitOfMeasurementMaster.Name;
                        }
                        else
                        {
                            // Here the placeholder is filled with an empty string because the row
                            // named no unit.
                            errormsg = errormsg + Resources.LogMessages.UnitofMeasureNotExist.Replace("{0}", string.Empty) + "<br>";
                            quedsto.IsValid = false;
                        }
                    }

                    // LogMessage stays null when no check failed, which is what the IsNullOrEmpty
                    // test below relies on.
                    quedsto.LogMessage = errormsg;

                    if (string.IsNullOrEmpty(quedsto.LogMessage))
                    {                        
                        // Hits counts rows that passed validation and is raised before the insert,
                        // so a row whose insert then throws is still counted here, while its
                        // message carries the error id.
                        pf.Hits = ++Hits;                       
                        // UOM.Value throws if no unit id was set on the row; like any exception in
                        // this block, that lands in the catch and is logged.
                        var variances = new MaterialVariances
                                            {
                                                IdCompany = IdCompany,
                                                IdPart = partMaster,                                                
                                                ModifiedDate = Convert.ToDateTime(modifiedDate),
                                                WorkOrder = workOrder,
                                                VarianceQty = varianceQty,
                                                UOM = quedsto.UOM.Value,
                                                Origin = 'D',
                                                ObjectGUID = Guid.NewGuid().ToString(),
                                                IdConsumptionOrder = null,
                                                Used = false,
                                                IdProcessingFile = quedsto.IdProcessingFile                                                                                            
                                            };

                        // The insert returns the new variance id, and a consumption is created
                        // from the variance only when that id is positive.
                        variances.IdMaterialVariance = materialVariancesDAL.InsertMaterialVariancesOrigin(variances);

                        if (variances.IdMaterialVariance > 0)
                            consumptionOrder = materialVariancesBLL.CreateConsumption(variances);
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and its log id replaces any validation text, so the
                    // row's message points to the error log entry.
                    var intCausa = ErrorLog.Insert(ex);
                    errormsg = Resources.Errors.AnErrorOccurredWithTheId + intCausa;
                    quedsto.LogMessage = errormsg;
                }

                // Every row that reaches this point counts as processed, whether it was valid,
                // rejected or failed, and the progress is saved before the row itself is written
                // back.
                pf.ProcessedRecords = ++ProcessedRecords;
                pfHandlerDAL.Update(pf);
                materialVariancesDAL.UpdateDataMassLoading_MaterialVariances(quedsto);
                quedsto = materialVariancesDAL.SelectDataMassLoading_MaterialVariances(new DataMassLoading_MaterialVariances { IdProcessingFile = IdProcess });
            }

            // A fresh select decides completion: the status is set to Completed only when no
            // pending row remains, using the processing file last read inside the loop.
            quedsto = materialVariancesDAL.SelectDataMassLoading_MaterialVariances(new DataMassLoading_MaterialVariances { IdProcessingFile = IdProcess });
            if (quedsto == null)
            {
                pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                pf.LastModificationDateUTC = DateTime.UtcNow;
                pf.LastStatusChangedUTC = DateTime.UtcNow;
                pfHandlerDAL.UpdateStatusProcess(pf);
            }
        }
    }
}
