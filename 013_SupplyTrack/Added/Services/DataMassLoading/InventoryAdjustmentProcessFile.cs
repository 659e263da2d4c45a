// Written for the build: the mass-loading process of inventory adjustments (process type "InventoryAdjusments" of
// Pag_DataMassLoading / Pag_SearchDataMassLoading); no first-commit file holds it. It goes as its siblings
// (MaterialVariancesProcessFile, NormasXFraccionProcessFile) do, with the checks InventoryAdjustmentBLL.LoadXML makes
// for the same adjustment sent by web service: each pending row of DataMassLoading_InventoryAdjustments of the file
// is validated (adjustment type, class, the company's part, the units PUM and AUM of the Unit_Measure catalog, a
// conversion factor when PUM and AUM differ), a valid row inserts its InventoryAdjustment (and the conversion of the
// part from PUM to AUM with the factor given; the column ConversionSupplier is not resolved to a supplier, the conversion
// is the part's own), the row keeps its log, and the file ends Completed.
using System;
using System.Globalization;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Validates the pending inventory-adjustment rows of one processing file, one by one, and
    /// inserts an InventoryAdjustment for each valid row. Each pass rereads the file's processing
    /// record and stops on Stopped, Canceled, Cancelled or Paused. Every check appends to one log
    /// string, and UnitOfMeasure adds to it through its ref parameter. A row is valid only when
    /// that string stays empty. A valid row may first store a unit conversion for its part, whose
    /// id the adjustment then carries. After every row the file's counters and the row's log are
    /// written back. The file is marked Completed once no row remains.
    /// </summary>
    public class InventoryAdjustmentProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            // When the current LoginInfo has no login, the stored li values are copied into it, so
            // the BLLs below act for that user, company, culture and rights.
            LoginInfo loginfo = LoginInfo.CurrentLoginInfo;
            if (string.IsNullOrEmpty(loginfo.Login) && !string.IsNullOrEmpty(liLogin))
            {
                loginfo.Login = liLogin;
                loginfo.IdCompany = liIdCompany;
                loginfo.Culture = liCulture;
                loginfo.Rights = liRights;
            }

            InventoryAdjustmentDAL adjustmentDAL = new InventoryAdjustmentDAL();
            ConversionesUnidadesMedidaDAL conversionDAL = new ConversionesUnidadesMedidaDAL();
            ParteModeloBLL parteModeloBLL = new ParteModeloBLL(loginfo);
            CatalogoBLL catalogoBLL = new CatalogoBLL(loginfo);
            ProcessingFilesBLL pfHandlerBLL = new ProcessingFilesBLL(loginfo);
            ProcessingFilesDAL pfHandlerDAL = new ProcessingFilesDAL();
            ProcessingFiles pf = new ProcessingFiles();

            DataMassLoading_InventoryAdjustments row = adjustmentDAL.SelectDataMassLoading_InventoryAdjusments(new DataMassLoading_InventoryAdjustments { IdProcessingFile = IdProcess });

            while (row != null)
            {
                string errormsg = null;

                pf.IdProcessingFile = IdProcess;
                pf.ProcessType = "InventoryAdjusments";
                // Reloaded on each row, so a status change made while the file runs takes effect
                // before the next row.
                pf = pfHandlerBLL.SelectProcessingFilesDetail(pf);

                ProcessStatusType processStatus = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                if (processStatus == ProcessStatusType.Stopped || processStatus == ProcessStatusType.Canceled
                    || processStatus == ProcessStatusType.Cancelled || processStatus == ProcessStatusType.Paused)
                    break;

                try
                {
                    // A blank type, a blank class and a missing quantity each add their own line;
                    // checking goes on, so one row can collect several messages.
                    if (string.IsNullOrWhiteSpace(row.AdjustmentType))
                        errormsg += Resources.LogMessages.InvalidAdjustmentType + "<br>";
                    if (string.IsNullOrWhiteSpace(row.Class))
                        errormsg += Resources.LogMessages.InvalidAdjustmentClass + "<br>";
                    if (!row.Quantity.HasValue)
                        errormsg += Resources.LogMessages.PUMQuantityRequired + "<br>";

                    // The part is looked up within the file's company by the trimmed material
                    // number. A blank number skips the lookup, giving idPart 0 and an
                    // InvalidPartNumber line.
                    Parte part = string.IsNullOrWhiteSpace(row.MaterialNumber) ? null
                        : parteModeloBLL.SelectParteByIdCompany(new ParteModelo { IdCompania = IdCompany, NumeroParteCompania = row.MaterialNumber.Trim() });
                    int idPart = part == null ? 0 : part.IdParte;
                    if (idPart <= 0)
                        errormsg += Resources.LogMessages.InvalidPartNumber + ": " + row.MaterialNumber + "<br>";

                    // Both units are always resolved, so each missing unit is reported on its own
                    // line.
                    int idPUM = UnitOfMeasure(catalogoBLL, row.PUM, ref errormsg);
                    int idAUM = UnitOfMeasure(catalogoBLL, row.AUM, ref errormsg);
                    // A factor is required only when both units resolve and differ. Two known but
                    // different units with no factor add an InvalidConversion line; equal units
                    // need none.
                    if (idPUM > 0 && idAUM > 0 && idPUM != idAUM && !row.ConversionFactor.HasValue)
                        errormsg += Resources.LogMessages.InvalidConversion + ": PUM is not Equals to AUM and there is no conversion.<br>";

                    DateTime modifiedDate = DateTime.Now;
                    // A blank date keeps the current time. TryParse, read with the current
                    // culture, sets its output to DateTime.MinValue when it fails, so a failed
                    // parse is reset to the current time.
                    if (!string.IsNullOrWhiteSpace(row.ModifiedDate) && !DateTime.TryParse(row.ModifiedDate, CultureInfo.CurrentCulture, DateTimeStyles.None, out modifiedDate))
                        modifiedDate = DateTime.Now;

                    // Validity is exactly an empty log; null and "" both count as empty.
                    row.IsValid = string.IsNullOrEmpty(errormsg);
                    if (row.IsValid)
                    {
                        int? idConversion = null;
                        // The conversion is stored whenever a factor is given, even when PUM
                        // equals AUM. Without a factor, IdMeasureConversion stays null.
                        if (row.ConversionFactor.HasValue)
                        {
                            idConversion = conversionDAL.InsertUpdateMeasurementUnitConversion(new ConversionesUnidadesMedida
                            {
                                IdParte = idPart,
                                IdUnidadOrigen = idPUM,
                                IdUnidadDestino = idAUM,
                                Factor = row.ConversionFactor,
                                IdProcessingFile = IdProcess,
                                Activo = true,
                                Modificable = true
                            });
                        }

                        // The type and class are trimmed, and a blank reference or explanation is
                        // stored as null.
                        adjustmentDAL.InsertInventoryAdjustmentOrigin(new InventoryAdjustment
                        {
                            IdCompany = IdCompany,
                            AdjustmentType = row.AdjustmentType.Trim(),
                            IdPart = idPart,
                            Quantity = (double)row.Quantity.Value,
                            IdPUM = idPUM,
                            IdAUM = idAUM,
                            IdMeasureConversion = idConversion,
                            Reference = string.IsNullOrWhiteSpace(row.Reference) ? null : row.Reference,
                            Explanation = string.IsNullOrWhiteSpace(row.Explanation) ? null : row.Explanation,
                            Class = row.Class.Trim(),
                            ModifiedDate = modifiedDate
                        });
                        pf.Hits = ++Hits;
                    }
                }
                catch (Exception ex)
                {
                    // The exception goes to the error log, and its id is added to the row's log,
                    // so the row stays invalid.
                    int intCausa = ErrorLogBLL.InsertErrorLog(ex, loginfo);
                    errormsg += Resources.Errors.AnErrorOccurredWithTheId + intCausa;
                    row.IsValid = false;
                }
                // Replaces the row's earlier log, unlike the appending identifiers loader.
                row.LogMessage = errormsg;

                // ProcessedRecords counts every row handled; Hits counts only those inserted.
                pf.ProcessedRecords = ++ProcessedRecords;
                pfHandlerDAL.Update(pf);
                adjustmentDAL.UpdateDataMassLoading_InventoryAdjusment(row);
                row = adjustmentDAL.SelectDataMassLoading_InventoryAdjusments(new DataMassLoading_InventoryAdjustments { IdProcessingFile = IdProcess });
            }

            // A row still returned here, as after a stop or pause, leaves the file's status
            // unchanged.
            row = adjustmentDAL.SelectDataMassLoading_InventoryAdjusments(new DataMassLoading_InventoryAdjustments { IdProcessingFile = IdProcess });
            if (row == null)
            {
                pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                pf.LastModificationDateUTC = DateTime.UtcNow;
                pf.LastStatusChangedUTC = DateTime.UtcNow;
                pfHandlerDAL.UpdateStatusProcess(pf);
            }
        }

        /// <summary>The unit of measure of that name in the Unit_Measure catalog; 0 (and a log line) when there is none.</summary>
        private static int UnitOfMeasure(CatalogoBLL catalogoBLL, string name, ref string errormsg)
        {
            // A blank name skips the lookup and is reported as a missing unit; otherwise the
            // trimmed name is matched within the Unit_Measure domain.
            Catalogo unit = string.IsNullOrWhiteSpace(name) ? null
                : catalogoBLL.SelectCatalogoByNameAndDominio(new Catalogo { Name = name.Trim(), IdDominio = (int)GenericCatalogType.Unit_Measure });
            if (unit == null || unit.IdCatalogo <= 0)
            {
                // The name is substituted for the literal "{0}" in the message.
                errormsg += Resources.LogMessages.UnitofMeasureNotExist.Replace("{0}", name) + "<br>";
                return 0;
            }
            return unit.IdCatalogo;
        }
    }
}
