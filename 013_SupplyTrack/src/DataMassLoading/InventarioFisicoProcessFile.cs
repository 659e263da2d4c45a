/*
 * Runs a physical-inventory bulk load in three phases that share one progress count. First, every
 * staged row of job IdProcess is validated field by field and against the company, material-type
 * and unit catalogs, and each row's result is written back. When no staged row remains, the valid
 * rows are built into an inventory-report request, evaluated and inserted. If evaluation reports
 * no errors and the company allows it, an inventory explosion then runs for the first report's
 * year, month and company. The job total is tripled at the start so each phase counts as one
 * third, and it is divided back when the job is marked finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;
using Excel = Microsoft.Office.Interop.Excel;
using SupplyTrack.Enums;
using SupplyTrack.BLL;
using System.Threading;
using System.Web;
using WSV2 = SupplyTrack.Objects.WSV2;

namespace SupplyTrack.DataMassLoading
{
    public class InventarioFisicoProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            // Reads the first staged row. The same select at the end of the loop fetches the next
            // row, and the loop ends when it returns null.
            var Obj = new InventoryReportBLL(login).SelectDataMassLoading_InventarioFisico(new DataMassLoading_InventarioFisico() { IdProcessingFile = IdProcess });
            InventoryReportBLL Obj_BLL = new InventoryReportBLL(login);

            var pf = new ProcessingFiles();
            ProcessingFilesBLL pfBLL = new ProcessingFilesBLL(login);
            DAL.ProcessingFilesDAL pfDAL = new DAL.ProcessingFilesDAL();
            pf.IdProcessingFile = IdProcess;
            pf.ProcessType = "InventarioFisico";
            pf = pfBLL.SelectProcessingFilesDetail(pf);
            // rec keeps the real row count. The stored total is tripled because progress is
            // counted once per row during validation, then by rec again for evaluation and again
            // for the last step; for 100 rows the total becomes 300.
            var rec = pf.TotalRecords;
            pf.TotalRecords = pf.TotalRecords * 3;
            pfBLL.UpdateTotalRecordsInventarioFisico(pf);
            //-------------
            Settings settings = new Settings();
            SettingsBLL settingsBLL = new SettingsBLL(login);
            // This setting is read once and decides, after evaluation, whether the explosion phase
            // runs.
            bool AllowToExplode = settingsBLL.SelectAllowToExplode(login.IdCompany);

            while (Obj != null)
            {
                // pf is the record read before the loop, and its status is checked before every
                // row. A canceled or error status stops the loop with rows still pending.
                ProcessStatusType ProcessStatus = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                if (ProcessStatus == ProcessStatusType.CANCELED || ProcessStatus == ProcessStatusType.ERROR)
                {
                    break;
                }

                #region ValidacionPlantilla
                try
                {
                    // Each row starts out valid. Every failed check below appends a message ending
                    // in "<br>" and clears the flag, so one row can collect several messages.
                    Obj.IsValid = true;

                    if (string.IsNullOrEmpty(Obj.Company))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Company + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.StorageLocation))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.StorageLocation + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.MaterialNumber))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.MaterialNumber + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.MaterialType))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.MaterialType + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.Quantity))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Quantity + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }
                    var Quantity = -1m;

                    // An empty Quantity fails both this check and the one above, so it gets a
                    // required message and an invalid-value message. A negative or unparsable
                    // Quantity gets only the second. Amount, Year and Month follow the same
                    // pattern.
                    if (!decimal.TryParse(Obj.Quantity, out Quantity)
                        || Quantity < 0)
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Quantity + ": " + Resources.Errors.InvalidValue + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.UnitOfMeasurement))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.UnitOfMeasurement + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.Amount))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Amount + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }
                    var Amount = -1m;

                    if (!decimal.TryParse(Obj.Amount, out Amount)
                        || Amount < 0)
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Amount + ": " + Resources.Errors.InvalidValue + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.Year))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Year + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }
                    var year = -1;

                    // Year must parse as an integer of at least 2000, so "1999" and "20x4" are
                    // both rejected.
                    if (!int.TryParse(Obj.Year, out year)
                        || year < 2000)
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Year + ": " + Resources.Errors.InvalidValue + " <br>";
                        Obj.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(Obj.Month))
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Month + ": " + Resources.Errors.RequiredField + " <br>";
                        Obj.IsValid = false;
                    }
                    var Month = -1;

                    if (!int.TryParse(Obj.Month, out Month)
                        || Month < 1
                        || Month > 12)
                    {
                        Obj.LogMessage += Resources.SupplyTrack.Month + ": " + Resources.Errors.InvalidValue + " <br>";
                        Obj.IsValid = false;
                    }

                    var Consignment = -1m;
                    // Consignment is optional. Left empty it passes; otherwise it must parse as a
                    // non-negative decimal.
                    if (!string.IsNullOrEmpty(Obj.Consignment)) //OPCIONAL
                    {
                        if (!decimal.TryParse(Obj.Consignment, out Consignment)
                       || Consignment < 0)
                        {
                            Obj.LogMessage += Resources.SupplyTrack.Consignment + ": " + Resources.Errors.InvalidValue + " <br>";
                            Obj.IsValid = false;
                        }
                    }

                    // ------------------Validaciones con Operaciones--------------------
                    if (Obj.IsValid)
                    {
                        // The catalog lookups run only for rows whose fields all passed, so rows
                        // with format errors never reach these database checks. Company is matched
                        // by its number.
                        var Entidad_BLL = new EntidadBLL(login);
                        var CompanyEntity = Entidad_BLL.SelectEntidadByNumeroUbicacion(Obj.Company);
                        if (CompanyEntity == null)
                        {
                            Obj.IsValid = false;
                            Obj.LogMessage += Resources.SupplyTrack.Company + ": " + Resources.Errors.ErrorEntity + " <br>";
                        }

                        var CatMaterialType_BLL = new CatMaterialTypeBLL(login);
                        var CatMaterialType = new SupplyTrack.Objects.CatMaterialType();

                        // The material type is looked up by name with IdCatalog 0, and the unit of
                        // measure below by name within catalog domain 15. A miss on either one
                        // marks the row invalid.
                        CatMaterialType = CatMaterialType_BLL.SelectMaterialType(new CatalogFinder()
                        {
                            Name = Obj.MaterialType,
                            IdCatalog = 0
                        });

                        if (CatMaterialType == null)
                        {
                            Obj.IsValid = false;
                            Obj.LogMessage += Obj.MaterialNumber + " " + Obj.MaterialType + " " + Resources.Errors.NotFoundMaterialType + " <br>";
                        }

                        var Catalogo_BLL = new CatalogoBLL(login);
                        var UnitOfMeasurement = Catalogo_BLL.SelectCatalogoByNameAndDominio(new Catalogo()
                        {
                            Name = Obj.UnitOfMeasurement,
                            IdDominio = 15,
                        });

                        if (UnitOfMeasurement == null)
                        {
                            Obj.IsValid = false;
                            Obj.LogMessage += Obj.MaterialNumber + " " + Obj.MaterialType + " " + Resources.Errors.NotFoundUnitOfMeasurament + " <br>";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception replaces any messages collected so far with the logged error id
                    // and marks only this row invalid.
                    var errorLogID = ErrorLog.Insert(ex);
                    Obj.LogMessage = Resources.Errors.AnErrorOccurredWithTheId + errorLogID;
                    Obj.IsValid = false;
                }

                #endregion

                // Validation adds one per row to the shared counter. For 100 rows and a counter
                // starting at zero, it reaches 100 of 300.
                pf.ProcessedRecords = ProcessedRecords += 1;
                pfBLL.UpdateProcessingFilesInventorioFisico(pf);

                Obj_BLL.UpdateDataMassLoading_InventarioFisico(Obj);
                Obj = new InventoryReportBLL(login).SelectDataMassLoading_InventarioFisico(new DataMassLoading_InventarioFisico() { IdProcessingFile = IdProcess });
            }

            Obj = new InventoryReportBLL(login).SelectDataMassLoading_InventarioFisico(new DataMassLoading_InventarioFisico() { IdProcessingFile = IdProcess });

            // A pending row here means the loop stopped on status. In that case none of the later
            // phases run, and the total stays tripled.
            if (Obj == null)
            {
                // Only rows marked valid feed the evaluation. When there are none, the job is
                // finished directly in the else branch.
                var ListInventory = new InventoryReportBLL(login).SelectDataMassLoading_InventarioFisico_IsValid(new DataMassLoading_InventarioFisico() { IdProcessingFile = IdProcess });

                if (ListInventory.Count > 0)
                {
                    WSV2.InventoryReports Objv2 = new WSV2.InventoryReports();
                    List<WSV2.InventoryReportsInventoryReport> listdto = new List<WSV2.InventoryReportsInventoryReport>();

                    // Each valid row becomes a report DTO. Its numeric text fields already passed
                    // parsing during validation, and a null Consignment converts to 0.
                    foreach (DataMassLoading_InventarioFisico report in ListInventory)
                    {
                        var dtoinv = new WSV2.InventoryReportsInventoryReport();

                        dtoinv.Company = report.Company.ToString();
                        dtoinv.StorageLocation = report.StorageLocation;
                        dtoinv.MaterialNumber = report.MaterialNumber;
                        dtoinv.MaterialType = report.MaterialType;
                        dtoinv.Description = report.Description;
                        dtoinv.Quantity = Convert.ToDecimal(report.Quantity);
                        dtoinv.UnitOfMeasurement = report.UnitOfMeasurement;
                        dtoinv.Amount = Convert.ToDecimal(report.Amount);
                        dtoinv.Year = Convert.ToInt32(report.Year);
                        dtoinv.Month = Convert.ToInt32(report.Month);
                        dtoinv.Consignment = Convert.ToDecimal(report.Consignment);

                        listdto.Add(dtoinv);
                    }

                    var dtoE = listdto.ToArray();

                    Objv2.InventoryReport = dtoE;

                    // evaluar los objetos
                    InventoryReportBLL InventoryReportBLL_Obj = new InventoryReportBLL(login);
                    List<string> errorevaluacion = new List<string>();
                    // EvaluateInventoryReport receives the DTOs along with "D" and the job id. It
                    // adds any problems to errorevaluacion and returns the reports to insert, and
                    // insertion is skipped when that list is empty.
                    var dtoInventoryReport = InventoryReportBLL_Obj.EvaluateInventoryReport(Objv2, errorevaluacion, "D", IdProcess);

                    if (dtoInventoryReport.Count > 0)
                    {
                        // Insertar el objeto masivamente
                        InventoryReportBLL_Obj.InsertInventoryReport(dtoInventoryReport, errorevaluacion);
                    }

                    // Evaluation counts as the second third, taking the counter from 100 to 200 in
                    // the example.
                    pf.ProcessedRecords = rec + pf.ProcessedRecords;
                    pfBLL.UpdateProcessingFilesInventorioFisico(pf);


                    // The explosion runs only when evaluation reported no errors and the company
                    // setting allows it. Its year, month and company are taken from the first
                    // report alone.
                    if (errorevaluacion.Count == 0 && AllowToExplode)
                    {
                        //se lanza hilo de explosion
                        //obtengo id de la compañia
                        int month = Objv2.InventoryReport.ToList().FirstOrDefault().Month;
                        int year = Objv2.InventoryReport.ToList().FirstOrDefault().Year;
                        int idCompany = InventoryReportBLL_Obj.getIdCompany(Objv2.InventoryReport.ToList().FirstOrDefault().Company);

                        // HttpContext.Current is per thread and is not carried to a new thread. It
                        // is captured here and assigned inside the worker before ExplodeInventory
                        // runs.
                        var ctx = HttpContext.Current;

                        ThreadStart ts = delegate(){
							HttpContext.Current=ctx;
							InventoryReportBLL_Obj.ExplodeInventory(year, month, idCompany, "D", IdProcess);
						};

                        Thread thr = new Thread(ts);
                        thr.Start();
                        // Run blocks here until the worker thread ends, so the job is marked
                        // finished only after the explosion completes.
                        while (thr.IsAlive)
                        {
                        }

                        // The third step adds rec again, reaching 300 of 300. The status is then
                        // set to finished, and the total is divided by 3 back to 100.
                        pf.ProcessedRecords = rec + pf.ProcessedRecords;
                        pfBLL.UpdateProcessingFilesInventorioFisico(pf);

                        //update process  & records
                        pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.FINISHED);
                        pf.LastModificationDateUTC = DateTime.UtcNow;
                        pf.LastStatusChangedUTC = DateTime.UtcNow;
                        pfDAL.UpdateStatusProcess(pf);
                        pf.TotalRecords = pf.TotalRecords / 3;
                        pfDAL.UpdateTotalRecordsInventarioFisico(pf);
                    }
                    else
                    {
                        // Without the explosion the third step is still counted, so the job also
                        // ends at 300 before the total returns to 100.
                        pf.ProcessedRecords = rec + pf.ProcessedRecords;
                        pfBLL.UpdateProcessingFilesInventorioFisico(pf);

                        //update process  & records
                        pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.FINISHED);
                        pf.LastModificationDateUTC = DateTime.UtcNow;
                        pf.LastStatusChangedUTC = DateTime.UtcNow;
                        pfDAL.UpdateStatusProcess(pf);
                        pf.TotalRecords = pf.TotalRecords /3;
                        pfDAL.UpdateTotalRecordsInventarioFisico(pf);
                    }

                }
                else
                {
                    // With no valid rows, both remaining steps are counted at once: 100 + 100 +
                    // 100 gives 300, matching the tripled total before it is divided back.
                    pf.ProcessedRecords = rec + pf.ProcessedRecords + rec;
                    pfBLL.UpdateProcessingFilesInventorioFisico(pf);

                    //update process  & records
                    pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.FINISHED);
                    pf.LastModificationDateUTC = DateTime.UtcNow;
                    pf.LastStatusChangedUTC = DateTime.UtcNow;
                    pfDAL.UpdateStatusProcess(pf);
                    pf.TotalRecords = pf.TotalRecords / 3;
                    pfDAL.UpdateTotalRecordsInventarioFisico(pf);

                }
            }
        }
    }
}
