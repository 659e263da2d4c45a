/*
 * Processes one mass-load file of PermisosXMaterial rows. Run pulls staged rows for this process
 * one at a time, validates the permission key, type, material number and numeric fields, and then
 * either saves the row into PermisosXMaterial or stores a log message on it. Before each row it
 * rereads the processing-file record and stops if the process is Canceled or in Error. After each
 * row it raises the processed counter and writes both the processing file and the staged row back.
 * The conversion and upsert helpers are used only for rows that passed every check.
 */
using System;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using SupplyTrack.Enums;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    public class PermisosXMaterialProcessFile : AbstractProcessFile
    {
        #region Constructors

        #endregion

        #region Methods

        public override void Run()
        {
            PermisosDAL objPermisosDAL = new PermisosDAL();
            ParteModeloDAL objParteModeloDAL = new ParteModeloDAL();
            PermisosXMaterialDAL objPermisosXMaterialDAL = new PermisosXMaterialDAL();
            ProcessingFilesDAL processingFilesDAL = new ProcessingFilesDAL();
            // The same query at the end of each pass fetches the next staged row for this
            // IdProcess, and a null result ends the loop.
            var item = objPermisosXMaterialDAL.SelectUnprocessedRecord(new DataMassLoading_PermisosXMaterial { IdProcessingFile = this.IdProcess });
            // Collects every validation failure for the current row; it is cleared after each
            // pass, and an empty value is what marks the row as valid.
            string sMessage = string.Empty;
            bool isTypeKind = false;
            var dollarCommercialValue = (decimal)0;
            var measurementQuantity = (decimal)0;
            var loginInfo = LoginInfo.CurrentLoginInfo;
            var processingFilesObject = new ProcessingFiles();
            var processingFilesBLL = new ProcessingFilesBLL(loginInfo);
            while (item != null)
            {
                #region Update Status process
                //Actualizar el estado del proceso
                processingFilesObject.IdProcessingFile = this.IdProcess;
                processingFilesObject.ProcessType = "PermisosXMaterial";
                // Rereading on every pass lets a cancel or error status set elsewhere stop
                // processing before the next row; the returned object replaces the local one and
                // carries the counter update below.
                processingFilesObject = processingFilesBLL.SelectProcessingFilesDetail(processingFilesObject);
                var processED = ProcessStatusTool.GetEnum(processingFilesObject.ProcessStatusType);
                if (processED == ProcessStatusType.Canceled || processED == ProcessStatusType.Error)
                    break;
                #endregion
                try
                {
                    #region Permission
                    // Each check appends its own message and keeps going, so one row can collect
                    // several errors, separated by <br> for HTML display.
                    if (string.IsNullOrWhiteSpace(item.ClavePermiso))
                    {
                        sMessage = sMessage + Resources.LogMessages.PermissionKeyMandatory + " <br>";
                    }
                    else
                    {
                        var permission = objPermisosDAL.SelectPermiso(new Permisos
                            {
                                ClavePermiso = item.ClavePermiso
                            });
                        if (permission != null)
                        {
                            item.IdPermiso = permission.IdPermiso;
                        }
                        else
                        {
                            sMessage = sMessage + Resources.LogMessages.PermissionKeyIsInvalid.Replace("#clave#", item.ClavePermiso) + "<br>";
                        }
                    }
                    #endregion

                    #region Type

                    // Convert.ToString turns a null Tipo into an empty string, so a missing type
                    // counts as blank.
                    if (string.IsNullOrWhiteSpace(Convert.ToString(item.Tipo)))
                    {
                        sMessage = sMessage + Resources.LogMessages.MaterialMandatory + "<br>";
                    }
                    else
                    {
                        // Only 'P' and 'M' are accepted; any other value, for example 'X', adds
                        // the KindTypes message and leaves the row invalid.
                        if (item.Tipo == 'P' || item.Tipo == 'M')
                        {
                            isTypeKind = true;
                        }
                        else
                        {
                            sMessage = sMessage + Resources.LogMessages.KindTypes + "<br>";
                        }
                    }
                    #endregion
                    #region Material Number
                    if (string.IsNullOrWhiteSpace(item.NumeroMaterial))
                    {
                        
                        sMessage = sMessage + Resources.LogMessages.MaterialNumberMandatory +  "<br>";
                    }
                    else
                    {
                        var material = objParteModeloDAL.SelectPartModelbyNumeroParteCompania(new ParteModelo
                        {
                            NumeroParteCompania = item.NumeroMaterial,
                            IdCompania = this.IdCompany
                        });
                        // The first lookup only checks that the material number exists for this
                        // company; the second, run only for an accepted type, narrows it to that
                        // type and takes IdParte from the first match.
                        if (material.Count > 0)
                        {
                            if (isTypeKind)
                            {
                                var kindTypMaterial = objParteModeloDAL.SelectPartModelNumberAlreadyExists(new ParteModeloFinder()
                                {
                                    NumeroParteCompania = item.NumeroMaterial,
                                    IdCompania = this.IdCompany,
                                    Tipo = item.Tipo
                                }).FirstOrDefault();
                                if (kindTypMaterial != null)
                                {
                                    item.IdParte = kindTypMaterial.IdParte;
                                }
                                else
                                {
                                    sMessage = sMessage + Resources.LogMessages.MaterialNumberType.Replace("#tipo#", item.Tipo) + "<br>";
                                }
                            }
                        }
                        else
                        {
                            sMessage = sMessage + Resources.LogMessages.MaterialNumberCompany + "<br>";
                        }
                    }
                    #endregion

                    #region validation

                    // Both numeric fields are optional: a blank value is skipped, while text such
                    // as "12x" fails TryParse and adds a message.
                    if (!string.IsNullOrWhiteSpace(item.ValorComercialDolares))
                    {
                        if (!decimal.TryParse(item.ValorComercialDolares, out dollarCommercialValue))
                        {
                            sMessage = sMessage + Resources.LogMessages.CommercialValueInDollars + "<br>";
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(item.CantidadUMTUMC))
                    {
                        if (!decimal.TryParse(item.CantidadUMTUMC, out measurementQuantity))
                        {
                            sMessage = sMessage + Resources.LogMessages.PUMCUMQuantity + "<br>";
                        }
                    }

                    #endregion

                    #region Save

                    // A row is saved only when no message was collected; otherwise it keeps
                    // IsValid false with the joined messages.
                    if (string.IsNullOrWhiteSpace(sMessage))
                    {
                        item.IsValid = true;
                        this.insertUpdatePermisosXMaterial(item);
                    }
                    else
                    {
                        item.IsValid = false;
                        item.LogMessage = sMessage;
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception from the checks or the save is logged, and only the returned
                    // error id is stored on the row, replacing the messages collected so far; the
                    // loop then goes on to the next row.
                    var idError = ErrorLog.Insert(ex);
                    sMessage = Resources.Errors.AnErrorOccurredWithTheId + idError;
                    item.LogMessage = sMessage;
                    item.IsValid = false;

                }

                // The counter rises for valid, invalid and failed rows alike, so after three rows
                // ProcessedRecords is 3 whatever their outcome.
                processingFilesObject.ProcessedRecords = ++this.ProcessedRecords;
                processingFilesDAL.Update(processingFilesObject);
                objPermisosXMaterialDAL.UpdateDataMassLoading_PermisosXMaterial(item);
                item = objPermisosXMaterialDAL.SelectUnprocessedRecord(new DataMassLoading_PermisosXMaterial { IdProcessingFile = this.IdProcess });
                sMessage = string.Empty;
            }

            // The final update stamps both the modification time and the status-change time in
            // UTC.
            processingFilesObject.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Successful);
            processingFilesObject.LastModificationDateUTC = DateTime.UtcNow;
            processingFilesObject.LastStatusChangedUTC = DateTime.UtcNow;
            processingFilesDAL.UpdateStatusProcess(processingFilesObject);
        }

        /// <summary>
        /// IdPermiso and IdParte must already be set, since .Value throws on null;
        /// Convert.ToDecimal turns a null string into 0 and uses the same current culture as the
        /// earlier TryParse.
        /// </summary>
        private PermisosXMaterial ConversionDatamassLoading(DataMassLoading_PermisosXMaterial item)
        {
            return new Objects.PermisosXMaterial
            {
                IdPermiso = item.IdPermiso.Value,
                IdParte = item.IdParte.Value,
                NumeroPermiso = item.NumeroPermiso,
                FirmaDescargo = item.FirmaDescargo,
                ValorComercialDolares = Convert.ToDecimal(item.ValorComercialDolares),
                CantidadUMTUMC = Convert.ToDecimal(item.CantidadUMTUMC),
                IdProcessingFile = item.IdProcessingFile
            };
        }
        /// <summary>
        /// The converted record is the search filter; on a match its IdPermisoXMaterial is copied
        /// over so the update hits that row, otherwise a new row is inserted.
        /// </summary>
        private void insertUpdatePermisosXMaterial(DataMassLoading_PermisosXMaterial item)
        {
            PermisosXMaterialDAL objPermisoXMaterialDAL = new PermisosXMaterialDAL();
            PermisosXMaterial objPermisoXMaterial = this.ConversionDatamassLoading(item);
            var objPermisoXMaterialtTmp = objPermisoXMaterialDAL.SelectPermisosXMaterial(objPermisoXMaterial).FirstOrDefault();
            if (objPermisoXMaterialtTmp != null)
            {
                objPermisoXMaterial.IdPermisoXMaterial = objPermisoXMaterialtTmp.IdPermisoXMaterial;
                objPermisoXMaterialDAL.UpdatePermisosXMaterial(objPermisoXMaterial);

            }
            else
            {
                objPermisoXMaterialDAL.InsertPermisosXMaterial(objPermisoXMaterial);
            }

        }
        #endregion
    }
}
