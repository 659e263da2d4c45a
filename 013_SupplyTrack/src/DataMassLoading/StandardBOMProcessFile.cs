/*
 * Processes the staged standard bill-of-materials rows of one processing file, one row at a time,
 * until no unprocessed row is returned or the file is cancelled or suspended. For each row, Run
 * resolves the parent and component parts, dates, quantities and units into a MaterialStructure.
 * It collects every validation problem into the row's LogMessage. Only a row with an empty message
 * is saved, through insertUpdateMaterialStructure, which either updates an existing structure or
 * inserts a new one. After each row, the processing file's record count and the staged row are
 * written back, and once nothing is left unprocessed the file is marked Completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Enums;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Mass-load processor for standard BOM rows. It works from the staged rows of the IdProcess
    /// processing file rather than from rows passed in.
    /// </summary>
    public class StandardBOMProcessFile : AbstractProcessFile
    {

        /// <summary>
        /// Rows are read from the staging table inside Run, so building an object from a row is not
        /// supported here and always throws.
        /// </summary>
        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each pass of the loop fetches the next unprocessed staged row, checks the file status,
        /// validates and maps the row, counts it and writes it back. The row write-back comes
        /// before the next fetch, so each fetch sees the outcome of the previous row.
        /// </summary>
        public override void Run()
        {
            var loginInfo = LoginInfo.CurrentLoginInfo;
            var materialStructureBLL = new MaterialStructureBLL(loginInfo);
            var processingFilesDAL = new ProcessingFilesDAL();      
            var finderMaterialStructureDML = new DataMassLoading_StandardBOM();        
            var objectoInsert = new ProcessingFiles();
            var processingFilesBLL = new ProcessingFilesBLL(loginInfo);         
            var conversionBLL = new ConversionesUnidadesMedidaBLL(loginInfo);        
            var parteModeloBLL = new ParteModeloBLL(loginInfo);
            var measureUnitsBLL = new UnitMeasureBLL(loginInfo);           
            var catalogoBLL = new CatalogoBLL(loginInfo);
            // Fetches the first unprocessed staged row for this file. A null result means nothing
            // is pending, and the loop below is skipped.
            finderMaterialStructureDML = materialStructureBLL.SelectUnprocessRecordStandardBOMDataMassLoading(new DataMassLoading_StandardBOM
            {
                IdProcessingFile = IdProcess
            });

            while (finderMaterialStructureDML != null)
            {
                // The file detail is reloaded on every pass, so a cancel or suspend set elsewhere
                // stops processing before the next row. The returned object replaces
                // objectoInsert, which is why the key fields are set again on each pass.
                objectoInsert.IdProcessingFile = IdProcess;       
                objectoInsert.ProcessType = "Standard_BOM";
                objectoInsert = processingFilesBLL.SelectProcessingFilesDetail(objectoInsert);

                var processStatus = ProcessStatusTool.GetEnum(objectoInsert.ProcessStatusType);
                // Breaking here leaves the remaining rows unprocessed. The check after the loop
                // then still finds one of them and does not mark the file Completed.
                if (processStatus == ProcessStatusType.Cancel || processStatus == ProcessStatusType.Suspended)
                {
                    break;
                }

                try
                {
                    // Problems are appended to this message as each field is checked, and checking
                    // continues after a failure, so one pass reports every problem in the row. A
                    // non-empty message at the end means the row is rejected.
                    finderMaterialStructureDML.LogMessage = string.Empty;

                    var materialStructure = new MaterialStructure();

                    materialStructure.IdCompany = loginInfo.IdCompany;
                    // The parent is always looked up as type 'M' within the current company, by
                    // its company part number. A blank parent part number is logged as an error.
                    if (!string.IsNullOrEmpty(finderMaterialStructureDML.PartModelParent))
                    {
                        var finderModelo = new ParteModelo();      
                        finderModelo.IdCompania = loginInfo.IdCompany;
                        finderModelo.NumeroParteCompania = finderMaterialStructureDML.PartModelParent;
                        finderModelo.Tipo = 'M';
                        finderModelo = parteModeloBLL.SelectParteByIdCompany(finderModelo);
                        if (finderModelo != null)
                        {
                            materialStructure.IdPartModelParent = finderModelo.IdParte;
                        }
                        else
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.ModelNotExist.Replace("#{0}", finderMaterialStructureDML.PartModel) + "<br> ";
                        }
                    }
                    else
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.ModelNumberEmpty + "<br> ";  
                    }

                    // Material type is trimmed and upper-cased, so " p " becomes "P". Only "P" and
                    // "M" pass; anything else, or an empty value, is logged.
                    var type = "";
                    if (!string.IsNullOrEmpty(finderMaterialStructureDML.MaterialType))
                    {
                        type = finderMaterialStructureDML.MaterialType.ToUpper().Trim();
                        if (!type.Equals("P") && !type.Equals("M"))
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.MaterialTypeNotValid + "<br> ";
                        }
                    }
                    else
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.MaterialTypeEmpty + "<br> ";
                    }

                    // The component is looked up by company part number with the first character
                    // of the normalised type. When the type was empty this is the default char,
                    // and when the type was invalid the lookup still runs with that character.
                    if (!string.IsNullOrEmpty(finderMaterialStructureDML.PartModel))
                    {
                        var finderMaterial = new ParteModelo();
                        finderMaterial.IdCompania = loginInfo.IdCompany;
                        finderMaterial.NumeroParteCompania = finderMaterialStructureDML.PartModel;
                        finderMaterial.Tipo = type.FirstOrDefault();
                        finderMaterial = parteModeloBLL.SelectParteByIdCompany(finderMaterial);
                        if (finderMaterial != null)
                        {
                            materialStructure.IdPartModel = finderMaterial.IdParte;
                        }
                        else
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.MaterialNotFound + "<br> "; 
                        }
                    }
                    else
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.MaterialNumberEmpty + "<br> ";  
                    }

                 
                    // Start date is required and parsed with DateTime.TryParse, which uses the
                    // current culture. It is also part of the key insertUpdateMaterialStructure
                    // uses to find an existing structure.
                    if (string.IsNullOrWhiteSpace(finderMaterialStructureDML.StartDate))
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.StartDateEmpty + "<br>";
                    }
                    else
                    {
                        DateTime result;
                        if (!DateTime.TryParse(finderMaterialStructureDML.StartDate, out result))
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidStartDate + "<br>"; ; 
                        }
                        else
                        {
                            materialStructure.StartDate = result;
                        }
                    }

                    // End date is optional. An empty value leaves EndDate unset, and only
                    // non-empty text that fails to parse is an error.
                    if (!string.IsNullOrWhiteSpace(finderMaterialStructureDML.EndDate))
                    {
                        DateTime result;
                        if (!DateTime.TryParse(finderMaterialStructureDML.EndDate, out result))
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidEndDate + "<br>";   
                        }
                        else
                        {
                            materialStructure.EndDate = result;
                        }
                    }

                
                    // Required quantity is mandatory; a negative value is rejected, while zero is
                    // accepted. A failed TryParse leaves requiredQty at 0, and the value parsed
                    // here is reused below when the quantity is scaled by the base quantity.
                    var requiredQty = (decimal)0;
                    if (decimal.TryParse(finderMaterialStructureDML.RequiredQuantity, out requiredQty))
                    {
                        if (requiredQty < 0)
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.RequiredQtyGreaterThanCero + "<br>";
                        }
                        else
                        {
                            materialStructure.RequiredQty = requiredQty;
                        }
                    }
                    else if (!string.IsNullOrEmpty(finderMaterialStructureDML.RequiredQuantity))
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidRequiredQuantity + "<br>";
                    }
                    else
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.RequiredQuantityEmpty + "<br>";
                    }

                
                    // Waste quantity, like scrap quantity and item display below, is optional.
                    // Empty text leaves the field unset, and non-numeric text logs an error.
                    var wasteQty = (decimal)0;
                    if (decimal.TryParse(finderMaterialStructureDML.WasteQuantity, out wasteQty))
                    {
                        materialStructure.WasteQty = wasteQty;
                    }
                    else if (!string.IsNullOrEmpty(finderMaterialStructureDML.WasteQuantity))
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidWasteQuantity + "<br>";
                    }

                  
                    var scrapQty = (decimal)0;
                    if (decimal.TryParse(finderMaterialStructureDML.ScrapQuantity, out scrapQty))
                    {
                        materialStructure.ScrapQty = scrapQty;
                    }
                    else if (!string.IsNullOrEmpty(finderMaterialStructureDML.ScrapQuantity))
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidScrapQuantity + "<br>";
                    }

               
                    // Item is required and is part of the key used to find an existing structure.
                    var item = 0;
                    if (int.TryParse(finderMaterialStructureDML.Item, out item))
                    {
                        materialStructure.Item = item;
                    }
                    else if (!string.IsNullOrEmpty(finderMaterialStructureDML.Item))
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidItem + "<br>";
                    }
                    else
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.ItemEmpty + "<br>";
                    }

                   
                    var itemDisplay = 0;
                    if (int.TryParse(finderMaterialStructureDML.ItemDisplay, out itemDisplay))
                    {
                        materialStructure.ItemDisplay = itemDisplay;
                    }
                    else if (!string.IsNullOrEmpty(finderMaterialStructureDML.ItemDisplay))
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidItemDisplay + "<br>";
                    }

                  
                    // The unit of measure is required and is resolved by name within catalog
                    // domain 15, taking the first match returned.
                    if (!string.IsNullOrEmpty(finderMaterialStructureDML.UOM))
                    {
                        var finderCatalogo = new CatalogoFinder();
                        finderCatalogo.IdDominio = 15;
                        finderCatalogo.Name = finderMaterialStructureDML.UOM;
                        var unidadMedida = catalogoBLL.Select(finderCatalogo).FirstOrDefault();
                        if (unidadMedida != null)
                        {
                            materialStructure.IdUM = unidadMedida.IdCatalogo;
                        }
                        else
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidUOM + "<br>";
                        }
                    }
                    else
                    {
                        finderMaterialStructureDML.LogMessage += Resources.SupplyTrack.MeasureUnitRequired;
                    }


                    // The base unit uses the same catalog lookup but is optional, so empty text
                    // logs nothing.
                    if (!string.IsNullOrEmpty(finderMaterialStructureDML.UOMBase))
                    {
                        var finderCatalogo = new CatalogoFinder();
                        finderCatalogo.IdDominio = 15;
                        finderCatalogo.Name = finderMaterialStructureDML.UOMBase;
                        var unidadMedida = catalogoBLL.Select(finderCatalogo).FirstOrDefault();
                        if (unidadMedida != null)
                        {
                            materialStructure.IdUMBase = unidadMedida.IdCatalogo;
                        }
                        else
                        {
                            finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidUOMBase + "<br>";
                        }
                    }

                    // When both unit ids are set and differ, the base quantity is multiplied by
                    // the base-to-UOM factor, and the required quantity becomes a per-base amount.
                    // For example, base 2 with factor 1000 gives 2000, so a required 500 becomes
                    // 500 / 2000 = 0.25.
                    var baseQty = (decimal)0;
                    if (decimal.TryParse(finderMaterialStructureDML.BaseQuantity, out baseQty))
                    {
                        // The explicit null tests matter because lifted comparisons on nullable
                        // ids, such as null <= 0, evaluate to false.
                        if (!(materialStructure.IdUMBase <= 0 || materialStructure.IdUMBase == null ||
                              materialStructure.IdUM <= 0 || materialStructure.IdUM == null))
                        {
                            if (materialStructure.IdUM != materialStructure.IdUMBase)
                            {
                             
                                var objConvertion = new ConversionesUnidadesMedida();
                                objConvertion.IdUnidadOrigen = materialStructure.IdUMBase;
                                objConvertion.IdUnidadDestino = materialStructure.IdUM;

                                objConvertion = conversionBLL.SelectConversion(objConvertion);
                                if (objConvertion != null )
                                {
                                    baseQty = objConvertion.Factor.Value * baseQty;
                                    // A converted base of 0 is skipped, which avoids dividing by
                                    // zero, and a base of 1 would leave the value unchanged; in
                                    // both cases RequiredQty stays as parsed. If no conversion
                                    // exists, the unconverted base quantity is stored.
                                    if (baseQty != 1 && baseQty != 0)
                                    {
                                        materialStructure.RequiredQty = requiredQty / baseQty;    
                                    }

                                }
                            }
                            
                        }

                        materialStructure.BaseQty = baseQty;
                    }
                    else if (!string.IsNullOrEmpty(finderMaterialStructureDML.BaseQuantity))
                    {
                        finderMaterialStructureDML.LogMessage = finderMaterialStructureDML.LogMessage + Resources.LogMessages.InvalidBaseQuantity + "<br>";
                    }

                    // Any logged message blocks saving, so only a fully valid row is written
                    // through insertUpdateMaterialStructure and flagged valid.
                    if (string.IsNullOrEmpty(finderMaterialStructureDML.LogMessage))
                    {
                        materialStructure.IdProcessingFile = idProcess;
                        insertUpdateMaterialStructure(materialStructure);
                        finderMaterialStructureDML.IsValid = true;
                    }
                    else
                    {
                        finderMaterialStructureDML.IsValid = false;
                    }
                      
                }
                catch (Exception exception)
                {
                    // An unexpected failure rejects the row and replaces the accumulated messages
                    // with the error-log id. The loop then carries on with the next row instead of
                    // stopping.
                    finderMaterialStructureDML.IsValid = false; 
                    var logid = ErrorLog.Insert(exception);
                    finderMaterialStructureDML.LogMessage = Resources.Errors.AnErrorOccurredWithTheId + logid;
                }

                // Every row counts as processed, whether it was saved, rejected or failed. The
                // running total is kept on this instance and copied into the processing file
                // record.
                objectoInsert.ProcessedRecords = ProcessedRecords = ProcessedRecords + 1;
                processingFilesDAL.Update(objectoInsert);

                // The staged row is written back with its IsValid flag and message before the next
                // unprocessed row is requested.
                materialStructureBLL.UpdateStandardBOMDataMassLoading(finderMaterialStructureDML);
                finderMaterialStructureDML = materialStructureBLL.SelectUnprocessRecordStandardBOMDataMassLoading(new DataMassLoading_StandardBOM
                {
                    IdProcessingFile = IdProcess
                });
            }

            // After the loop the staging table is checked again. The file is marked Completed,
            // with UTC timestamps, only when no unprocessed row remains, so a cancelled or
            // suspended run keeps its status.
            finderMaterialStructureDML = materialStructureBLL.SelectUnprocessRecordStandardBOMDataMassLoading(new DataMassLoading_StandardBOM
            {
                IdProcessingFile = IdProcess
            });
            if (finderMaterialStructureDML == null)
            {
                objectoInsert.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                objectoInsert.LastModificationDateUTC = DateTime.UtcNow;
                objectoInsert.LastStatusChangedUTC = DateTime.UtcNow;
                processingFilesDAL.UpdateStatusProcess(objectoInsert);
            }

        }

        /// <summary>
        /// This method will create  the necessary material structure 
        /// </summary>
        /// <param name="obj">Material structure</param>
        public void insertUpdateMaterialStructure(MaterialStructure obj)
        {

            // Looks for an existing structure by company, parent, component, item and start date.
            // When several records match, only the first is considered.
            var loginInfo = LoginInfo.CurrentLoginInfo;

            var materialStructureBLL = new MaterialStructureBLL(loginInfo);

            var materialStructureFinder = new MaterialStructureFinder();

            IList<MaterialStructure> listMaterialStructure = new List<MaterialStructure>();

            materialStructureFinder.IdCompany      = obj.IdCompany;
            materialStructureFinder.IdPartModelParent = obj.IdPartModelParent;
            materialStructureFinder.IdPartModel    = obj.IdPartModel;
            materialStructureFinder.Item           = obj.Item;
            materialStructureFinder.StartDate      = obj.StartDate;

            listMaterialStructure = materialStructureBLL.Select(materialStructureFinder);

            // A match lends its id to obj, but the update runs only when that stored record has
            // ERPEnable set; otherwise nothing is written for this row.
            if (listMaterialStructure.Count > 0)
            {
                obj.IdMaterialStructure = listMaterialStructure[0].IdMaterialStructure;
                if (listMaterialStructure[0].ERPEnable)
                {
                    materialStructureBLL.updateElement(obj); 
                }                 
            }
            else
            {                 
                // No match means a new structure is inserted with the validated values.
                materialStructureBLL.InsertElemen(obj);
            }
        }
    }
}
