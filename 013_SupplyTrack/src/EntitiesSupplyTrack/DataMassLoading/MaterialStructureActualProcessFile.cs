/*
 * Validates the staged actual-BOM rows of one processing file one row at a time, then loads them
 * as actual material structures when none is invalid. Run fetches each next row by passing the
 * current one back to the DAL. Before each row it rereads the processing-file record to detect
 * cancellation. It resolves part and model ids, sales order and item, unit of measure and start
 * date, appends every failure to the row's LogMessage, and saves the row with IsValid and the
 * progress counters. When a final select returns no row, the status becomes Completed. Rows are
 * inserted only if no invalid row remains, and each replaced structure is first end-dated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using SupplyTrack.Helpers;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Resources;
using SupplyTrack.DAL;

namespace SupplyTrack.DataMassLoading
{
    public class MaterialStructureActualProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Validation and loading are separate phases: the loop only marks rows valid or invalid
        /// and records why, and inserts happen after the loop, so a file with any bad row writes no
        /// material structure.
        /// </summary>
        public override void Run()
        {
            MaterialStructureActualDAL materialStructureActualDAL = new MaterialStructureActualDAL();
            // A finder holding only IdProcessingFile returns the first staged row; a null result
            // skips the loop entirely.
            DataMassLoading_ActualBOM objDataMassLoading = materialStructureActualDAL.SelectDataMassLoading_ActualBOM(new DataMassLoading_ActualBOM() { IdProcessingFile = this.idProcess });
           
            IList<DataMassLoading_ActualBOM> notValidList = new List<DataMassLoading_ActualBOM>();

            // One ParteModelo finder is reused for both lookups in each row, switching the number
            // and the Tipo between part and model.
            ParteModelo partemodelo = new ParteModelo() { IdCompania = this.IdCompany };
            ParteBLL blparte = new ParteBLL(LoginInfo.CurrentLoginInfo);
            ParteModeloFinder pm = new ParteModeloFinder() { NumeroParteCompania = objDataMassLoading.PartNumber, IdCompania = IdCompany };
            ParteModeloDAL pmDAL = new ParteModeloDAL();
            IList<OrdenVenta> sList = new List<OrdenVenta>();
            OrdenVentaDAL daoSales = new OrdenVentaDAL();
            OrdenDetalleFinder sfinder = new OrdenDetalleFinder();
            OrdenDetalle odtemporal = new OrdenDetalle();
            OrdenDetalleDAL _dalOrderD = new OrdenDetalleDAL();
            CatalogoDAL dalCatalogo = new CatalogoDAL();
            Parte parte = new Parte();
            MaterialStructureActual objActual = new MaterialStructureActual();
            MaterialStructureActual OMaterialStructure = new MaterialStructureActual();
            ConversionesUnidadesMedida convertion;
            ConversionesUnidadesMedidaBLL convB = new ConversionesUnidadesMedidaBLL(LoginInfo.CurrentLoginInfo);
            ProcessingFilesDAL dao = new ProcessingFilesDAL();
            // Loaded once here and refreshed at the top of every iteration, so status and counters
            // written by dao.Update stay on the same record.
            ProcessingFiles p = dao.Select(IdProcess);
            ParteDAL daop = new ParteDAL();
            UnitMeasureBLL blUnitMeasure = new UnitMeasureBLL(LoginInfo.CurrentLoginInfo);
            int id = 0;
            String typeUom = String.Empty;
            String abvUom = String.Empty;
            int idUomRelationship = 0;

            while (objDataMassLoading != null)
            {
                p.IdProcessingFile = IdProcess;
                p.ProcessType = "Actual_BOM";
                // Rereading the detail each row lets a cancel requested elsewhere take effect
                // between rows; breaking leaves the remaining rows unvalidated.
                p = dao.SelectProcessingFilesDetail(p);
                if (ProcessStatusTool.GetEnum(p.ProcessStatusType) == ProcessStatusType.Canceled
                    || ProcessStatusTool.GetEnum(p.ProcessStatusType) == ProcessStatusType.Canceling)
                {
                    break;
                }
                try
                {
                    // Counted before validation, so a row that throws still counts as processed.
                    p.ProcessedRecords = ++this.ProcessedRecords;

                    var MessageLog = "";
                    partemodelo.NumeroParteCompania = objDataMassLoading.PartNumber;
                    partemodelo.Tipo = 'P';
                    // -1 marks "not found" for both ids and drives the decision table below.
                    int idparte = -1;
                    int idmodelo = -1;
                    // Type 'P' looks up the company part number, and the second lookup uses type
                    // 'M' with the model number.
                    Parte parted = pmDAL.SelectParteByIdCompany(partemodelo);
                    if (parted != null)
                    {
                        idparte = parted.IdParte;
                    }
                    partemodelo.NumeroParteCompania = objDataMassLoading.ModelNumber;
                    partemodelo.Tipo = 'M';
                    parted = pmDAL.SelectParteByIdCompany(partemodelo);
                    if (parted != null)
                    {
                        idmodelo = parted.IdParte;
                    }

                    LoginInfo login = LoginInfo.CurrentLoginInfo;
                    // A login without a company (-1) takes the process's company, so the settings
                    // reads below are scoped to it. The value is written onto the current login
                    // object.
                    if (login.IdCompany == -1)
                        login.IdCompany = IdCompany;
                    //Verificamos que el para exista
                    if (idparte != -1 && idmodelo == -1)
                    {
                        if (new SettingsBLL(login).SelectColumnValueFromSettinsByColumnNameBool(SettingsColumName.Settings.BOMAcceptModels).BoolResult)// se valida que acepte modelos
                        {
                            if (objDataMassLoading.Subassembly)
                            {
                                objDataMassLoading.LogMessage = objDataMassLoading.LogMessage+ objDataMassLoading.PartNumber + LogMessages.PartNotExist.Replace("{0}", objDataMassLoading.PartNumber) + "<br>";
                            }
                            else
                            {
                                objDataMassLoading.IdPart = idparte;
                            }
                        }
                        else
                        {
                            if (objDataMassLoading.Subassembly)
                            {
                                objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + objDataMassLoading.PartNumber + LogMessages.PartNotExist.Replace("{0}", objDataMassLoading.PartNumber) + "<br>";
                            }
                            else
                            {
                                objDataMassLoading.IdPart = idparte;
                            }
                        }
                    }
                    else
                    {
                        // Only the model found: if models are accepted, the model id becomes
                        // IdPart. Otherwise a subassembly row gets ModelIsNotAllowedAsAComponent
                        // and any other row gets PartNotExist.
                        if (idparte == -1 && idmodelo != -1)
                        {                            
                          if(new SettingsBLL(login).SelectColumnValueFromSettinsByColumnNameBool(SettingsColumName.Settings.BOMAcceptModels).BoolResult)//si acepta modelos 
                          {
                            objDataMassLoading.IdPart = idmodelo;
                          }
                            else
                          {
                              if (objDataMassLoading.Subassembly)
                              {
                                  objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + string.Format(SupplyTrack.Resources.SupplyTrack.ModelIsNotAllowedAsAComponent, objDataMassLoading.ModelNumber, objDataMassLoading.PartNumber, objDataMassLoading.SalesOrderNumber, objDataMassLoading.REV) + "<br>";
                              }
                              else
                              {
                                  objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + objDataMassLoading.PartNumber + LogMessages.PartNotExist.Replace("{0}" , objDataMassLoading.PartNumber) + "<br>";
                              }
                          }
                             
                        }
                        else
                        {
                            // Both found: with models accepted, a subassembly uses the model id
                            // and any other row uses the part id. With models refused, a
                            // subassembly is rejected and any other row uses the part id.
                            if (idparte != -1 && idmodelo != -1)
                            {
                                if (new SettingsBLL(login).SelectColumnValueFromSettinsByColumnNameBool(SettingsColumName.Settings.BOMAcceptModels).BoolResult)//si acepta modelos 
                                {
                                    if (objDataMassLoading.Subassembly)//se actualiza con el idparte del modelo
                                    {
                                        objDataMassLoading.IdPart = idmodelo;
                                    }
                                    else //se actualiza con el idparte
                                    {
                                        objDataMassLoading.IdPart = idparte;
                                    }
                                }
                                else
                                {
                                    if (objDataMassLoading.Subassembly)
                                    {
                                        objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + string.Format(SupplyTrack.Resources.SupplyTrack.ModelIsNotAllowedAsAComponent, objDataMassLoading.ModelNumber, objDataMassLoading.PartNumber, objDataMassLoading.SalesOrderNumber, objDataMassLoading.REV) + "<br>";
                                    }
                                    else 
                                    {
                                        objDataMassLoading.IdPart = idparte;
                                    }
                                }
                            }
                            else
                            {
                                // Every branch above that leaves IdPart unset has appended a
                                // message, which later checks rely on.
                                if (idparte == -1 && idmodelo == -1)
                                {
                                    objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + objDataMassLoading.PartNumber + LogMessages.PartNotExist.Replace("{0}", objDataMassLoading.PartNumber) + "<br>";
                                }
                            }
                        }
                    }

                    //Verificamos que el Modelo Exista
                    if (idmodelo == -1)
                    {
                        objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + objDataMassLoading.ModelNumber + LogMessages.ModelNotExist.Replace("{0}", objDataMassLoading.ModelNumber) + "<br>";
                    }
                    else
                    {
                        objDataMassLoading.IdModel = idmodelo;
                    }
                    //consumo de material
                    if (objDataMassLoading.RequiredQuantity < 0)
                    {
                        objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + objDataMassLoading.PartNumber + LogMessages.RequiredQtyGreaterThanCero + "<br>";
                    }
                    //validamos que exista la orden de venta
                    sList = daoSales.SelectByNumberAndIdCompany(new OrdenFinder { NumeroOrden = objDataMassLoading.SalesOrderNumber, IdCompania = IdCompany});
                    if (!(sList.Count > 0))
                    {
                        objDataMassLoading.LogMessage = objDataMassLoading.LogMessage+ objDataMassLoading.SalesOrderNumber + LogMessages.SalesOrderNotExists.Replace("{0}" , objDataMassLoading.SalesOrderNumber) + "<br>";
                    }
                    //validamos que exista el item de la orden de venta
                    sfinder.Item = objDataMassLoading.Item.Value;
                    sfinder.NumeroOrden = objDataMassLoading.SalesOrderNumber;
                    // Only the first matching order detail is used.
                    odtemporal = _dalOrderD.SelectIdOrderDetailByItemAndOrdernumber(sfinder).Count > 0 ? _dalOrderD.SelectIdOrderDetailByItemAndOrdernumber(sfinder)[0] : null;
                    if (odtemporal == null)
                    {
                        objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + StringHelper.Replace(LogMessages.SalesOrdertemNotFound, "{0}", objDataMassLoading.Item).Replace("{1}", objDataMassLoading.SalesOrderNumber) + "<br>";
                    }
                    else
                    {
                        id = odtemporal.IdPartesXOrdenCompra;
                        // The order detail's own part must match the row's ModelNumber, ignoring
                        // case. First() throws if the part lookup is empty, which ends in the
                        // outer catch. Example: detail part "ab-100" and ModelNumber "AB-100"
                        // match.
                        parte.IdParte = _dalOrderD.Select(id).IdParte;
                        var lstParte = daop.SelectPartById(parte);
                        if (string.Equals(lstParte.First().NumeroParteCompania, objDataMassLoading.ModelNumber,StringComparison.OrdinalIgnoreCase) == false)
                        {
                            objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + string.Format(LogMessages.ItemPartNotAccordingBOM, objDataMassLoading.PartNumber , objDataMassLoading.Item.Value, objDataMassLoading.SalesOrderNumber) + "<br>";
                        }
                        else
                        {
                            objDataMassLoading.IdSalesOrderDetail = id;
                        }
                    }
                    //obtenemos la unidad de medida
                    typeUom = objDataMassLoading.TypeUOM;
                    abvUom = objDataMassLoading.UOM;
                    // A result above zero is the id of the unit that matches the type and
                    // abbreviation; zero or less means the pair is invalid.
                    idUomRelationship = blUnitMeasure.ValidUnitMeasure(typeUom, abvUom);
                    if (idUomRelationship > 0)
                    {
                        // Without a resolved IdPart the unit is left unset; that row has already
                        // logged a message.
                        if (objDataMassLoading.IdPart != null)
                        {
                            // This replaces the shared Parte object with the full part record,
                            // read in the current culture.
                            parte = daop.Select(objDataMassLoading.IdPart.Value, LoginInfo.CurrentLoginInfo.Culture);
                            // A conversion is needed only when the part's primary unit differs
                            // both by id and by catalog name. Two ids whose catalog entries share
                            // a name count as the same unit.
                            if (parte != null && parte.IdUMP != idUomRelationship && dalCatalogo.Select(parte.IdUMP).Name != dalCatalogo.Select(idUomRelationship).Name)
                            {
                                try
                                {
                                    // ValidateConversion reports a missing conversion by throwing
                                    // SupplyTrackValidationException, whose message is logged for
                                    // the row. IdUOM is set only when no exception is thrown.
                                    convertion = convB.ValidateConversion(idUomRelationship, parte.IdUMP, parte.IdParte, null);
                                    objDataMassLoading.IdUOM = idUomRelationship;
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + ex.Message + "<br>";
                                }
                            }
                            else
                            {
                                objDataMassLoading.IdUOM = idUomRelationship;
                            }
                        }

                    }
                    else
                    {
                        objDataMassLoading.LogMessage = objDataMassLoading.LogMessage+ LogMessages.UnitofMeasureNotExistForPartNumber.Replace("{0}", abvUom).Replace("#PARTNUMBER#", objDataMassLoading.PartNumber) + "<br>";
                    }
                    //Validamos que start date no sea nulo
                    if (String.IsNullOrWhiteSpace(objDataMassLoading.StartDate))
                    {
                        objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + LogMessages.StartDateMandatory + "<br>";
                    }
                    else
                    {
                        DateTime date;
                        if (!DateTime.TryParse(objDataMassLoading.StartDate, out date))
                        {
                            objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + LogMessages.InvalidDateTime + "<br>";
                        }
                    }
                    // The duplicate check runs only for rows with no errors so far, so the .Value
                    // reads below cannot meet an unset IdModel, IdSalesOrderDetail or IdUOM.
                    if (String.IsNullOrEmpty(objDataMassLoading.LogMessage))
                    {
                        // With AcceptRepeatInCurrentBom on, repeats are allowed and no lookup is
                        // made.
                        if (!(new SettingsBLL(login).SelectColumnValueFromSettinsByColumnNameBool(SettingsColumName.Settings.AcceptRepeatInCurrentBom).BoolResult))
                        {
                            //idmodelo,partnumber,salsordernumber,salesorderdetail,reviison}
                            objActual.IdCompany = IdCompany;
                            objActual.IdModel = objDataMassLoading.IdModel.Value;
                            objActual.IdOrderDetail = objDataMassLoading.IdSalesOrderDetail.Value;
                            objActual.IdPart = objDataMassLoading.IdPart;
                            objActual.NumeroModelo = objDataMassLoading.ModelNumber;
                            objActual.NumeroParte = objDataMassLoading.PartNumber;
                            objActual.RequiredQty = objDataMassLoading.RequiredQuantity;
                            objActual.REV = objDataMassLoading.REV;
                            objActual.SalesOrderNumber = objDataMassLoading.SalesOrderNumber;
                            objActual.UOMName = objDataMassLoading.UOM;
                            objActual.UOMType = objDataMassLoading.TypeUOM;
                            objActual.UOM = objDataMassLoading.IdUOM.Value;
                            // The same revision already present is a duplicate. If none is found,
                            // a structure stored with a null revision is recorded as
                            // IdPreviousMaterialStructure, so the load phase can end-date it.
                            OMaterialStructure = SelectActualBOM(objActual, objDataMassLoading.REV);//validamos si existe con la misma revision
                            if (OMaterialStructure == null)//se busca si existe con revison null
                            {
                                OMaterialStructure = SelectActualBOM(objActual, null);
                                if (OMaterialStructure != null)
                                {
                                    objDataMassLoading.IdPreviousMaterialStructure = OMaterialStructure.IdMaterialStructureActual;
                                }
                            }
                            else
                            {
                                // This message carries no trailing "<br>", unlike the others.
                                objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + (String.Format(SupplyTrack.Resources.SupplyTrack.ActualBOMAlreadyExist, objDataMassLoading.ModelNumber, objDataMassLoading.IdPart, objDataMassLoading.SalesOrderNumber, objDataMassLoading.REV));
                            }
                        }
                    }
                    // Hits counts only valid rows and is copied onto the process record as
                    // progress.
                    if (String.IsNullOrEmpty(objDataMassLoading.LogMessage))
                    {
                        objDataMassLoading.IsValid = true;
                        this.Hits = this.Hits + 1;
                    }
                    else
                    {
                        objDataMassLoading.IsValid = false;
                    }
                    // The row and the process record are saved after every row, so progress shows
                    // while the file is running.
                    materialStructureActualDAL.UpdateDataMassLoading_ActualBOM(objDataMassLoading);
                    p.LastModificationDateUTC = DateTime.UtcNow;
                    p.Hits = this.Hits;
                    dao.Update(p);
                }
                catch (Exception ex1)
                {
                    // An unexpected error is written to the error log, and its id is appended to
                    // the row's message so the row can be traced. Hits is not incremented.
                    int idlogerror = ErrorLog.Insert(ex1);
                    objDataMassLoading.LogMessage = objDataMassLoading.LogMessage + (Errors.AnErrorOccurredWithTheId + idlogerror.ToString());
                    MaterialStructureActualDAL daoProcess = materialStructureActualDAL;
                    daoProcess.UpdateDataMassLoading_ActualBOM(objDataMassLoading);
                    dao.Update(p);
                }
                // The current row is passed back to get the next one; null ends the loop.
                objDataMassLoading = materialStructureActualDAL.SelectDataMassLoading_ActualBOM(objDataMassLoading);
            }
            objDataMassLoading = materialStructureActualDAL.SelectDataMassLoading_ActualBOM(objDataMassLoading);

            // Completed is set only when this further select returns no row.
            if (objDataMassLoading == null)
            {
                SetStatus(ProcessStatusType.Completed);
                p.ProcessStatusSTR = this.CurrentStatusString;
                p.LastModificationDateUTC = DateTime.UtcNow;
                p.LastStatusChangedUTC = DateTime.UtcNow;
                dao.UpdateStatusProcess(p);
                // Loading is all-or-nothing: any invalid row means nothing is inserted.
                notValidList = materialStructureActualDAL.SelectNotValidDataMassLoading_ActualBOM(IdProcess);
                if(notValidList.Count == 0)
                {
                    // This reuses the list variable to hold every staged row of the file, all of
                    // which are valid at this point.
                    notValidList = materialStructureActualDAL.SelectDataMassLoadingByIdProcessingFile(IdProcess);
                    foreach(DataMassLoading_ActualBOM dataMassLoadingObj in notValidList)
                    {
                        if (dataMassLoadingObj.IdPreviousMaterialStructure != null)
                        {
                            // The replaced structure must exist; First() throws otherwise. It is
                            // closed one day before the local date, before the new row is
                            // inserted.
                            OMaterialStructure = materialStructureActualDAL.Select(new MaterialStructureActualFinder() { IdMaterialStructureActual = dataMassLoadingObj.IdPreviousMaterialStructure.Value}).First();
                            OMaterialStructure.EndDate = DateTime.Now.AddDays(-1);
                            materialStructureActualDAL.Update(OMaterialStructure);
                        }

                        objActual = getActualBOMfromDataMassLoading(dataMassLoadingObj);
                        materialStructureActualDAL.InsertMaterialStructureActualDataMassLoading(objActual);
                    }

                }
            }
        }

        /// <summary>
        /// This process type builds no object from a row, so the call always throws.
        /// </summary>
        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This overwrites REV on the caller's object before querying. After a call with null, that
        /// object keeps the null revision.
        /// </summary>
        public MaterialStructureActual SelectActualBOM(MaterialStructureActual ObjMaterialStructureActual, string REV)
        {
            MaterialStructureActualDAL dalMaterialStructureActual = new MaterialStructureActualDAL();
            ObjMaterialStructureActual.REV = REV;
            
            return dalMaterialStructureActual.SelectActualBOM(ObjMaterialStructureActual);
        }

        /// <summary>
        /// Maps a validated staged row to a structure with Origin 'D' and ModifiedDate set to local
        /// now. The .Value reads throw if the row did not pass validation.
        /// </summary>
        private MaterialStructureActual getActualBOMfromDataMassLoading(DataMassLoading_ActualBOM dataMassLoading)
        {
            return new MaterialStructureActual()
            {
                FlexField1 = dataMassLoading.FlexField,
                IdCompany = this.IdCompany,
                IdModel = dataMassLoading.IdModel.Value,
                IdOrderDetail = dataMassLoading.IdSalesOrderDetail.Value,
                IdPart = dataMassLoading.IdPart.Value,
                ModifiedDate = DateTime.Now,
                NumeroModelo = dataMassLoading.ModelNumber,
                NumeroParte = dataMassLoading.PartNumber,
                Origin = 'D',
                RequiredQty = dataMassLoading.RequiredQuantity,
                REV = dataMassLoading.REV,
                SalesOrderNumber = dataMassLoading.SalesOrderNumber,
                StartDate = Convert.ToDateTime(dataMassLoading.StartDate),
                UOM = dataMassLoading.IdUOM.Value,
                UOMName = dataMassLoading.UOM,
                UOMType = dataMassLoading.TypeUOM,
                Scrap = dataMassLoading.Scrap,
                IdProcessingFile = dataMassLoading.IdProcessingFile
            };

        }

    }
}
