/*
 * Loads staged identifier-to-material rows for one processing file. Run takes each unprocessed row
 * in turn and stops if the processing file has been stopped or failed. It then runs a series of
 * checks, each appending a message to the row's LogMessage rather than stopping at the first
 * problem. A row whose LogMessage is still blank after all checks is converted by
 * DataMassLoadingToIdentificadores and written by InsertUpadateIdentificadoresXMaterial, which
 * updates a matching record or inserts a new one. Every row is saved back and counted, and the
 * file is marked completed when no unprocessed row remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.DataMassLoading
{
    public class IdentificadoresXMaterialProcessFile : SupplyTrack.Tools.AbstractProcessFile
    {
        #region Public Methods
        public override void Run()
        {
            LoginInfo loginInfo = Objects.LoginInfo.CurrentLoginInfo;
            IdentificadoresXMaterialDAL identificadorXMatDAL = new IdentificadoresXMaterialDAL();
            // First staged row to process; when this is null the loop is skipped.
            DataMassLoading_IdentificadoresXMaterial obj = identificadorXMatDAL.SelectProcessedRecord(new DataMassLoading_IdentificadoresXMaterial { IdProcessingFile = IdProcess });
            ProcessingFiles processingFiles = new Objects.ProcessingFiles();
            ProcessingFilesDAL processingFilesDAL = new ProcessingFilesDAL();
            ProcessingFilesBLL processingFilesBLL = new ProcessingFilesBLL(loginInfo);
            // One part object is reused for every row; each pass overwrites its
            // NumeroParteCompania and IdCompania before the lookup.
            ParteModelo part = new ParteModelo();
            ParteModeloDAL partDAL = new ParteModeloDAL();
            IList<ParteModelo> partAlreadyExists = new List<ParteModelo>();

            while (obj != null)
            {
                // Reset per row so a previous row's identifier lookup or type check cannot carry
                // over.
                int idIdentificador = 0;
                bool valid = false;
                processingFiles.IdProcessingFile = IdProcess;
                processingFiles.ProcessType = "IdentificadoresXMaterial";
                // The status is reread before each row, so a stop or failure set elsewhere takes
                // effect before the next row is processed.
                processingFiles = processingFilesBLL.SelectProcessingFilesDetail(processingFiles);
                Enums.ProcessStatusType estatus = Enums.ProcessStatusTool.GetEnum(processingFiles.ProcessStatusType);
                if (estatus == Enums.ProcessStatusType.Stopped || estatus == Enums.ProcessStatusType.Failed)
                {
                    break;
                }

                try
                {
                    // A positive id means the identifier key was found. Otherwise
                    // InvalidIdentifier is appended with the key in place of #NumIdentifier#, and
                    // IdIdentificador stays as loaded.
                    idIdentificador = identificadorXMatDAL.selectIdentificadorByClave(obj);
                    if (idIdentificador > 0)
                    {
                        obj.IdIdentificador = idIdentificador;
                    }
                    else
                    {
                        obj.LogMessage = obj.LogMessage + Resources.LogMessages.InvalidIdentifier.Replace("#NumIdentifier#", obj.ClaveIdentificador) + "<br>";
                    }
                    // TipoMaterial must be one letter, P or M in either case. A blank value adds
                    // no message here but leaves valid false, so the part checks below still
                    // reject the row.
                    if (!string.IsNullOrWhiteSpace(obj.TipoMaterial))
                    {

                        if (obj.TipoMaterial.Length > 1)
                        {
                            obj.LogMessage = obj.LogMessage + Resources.LogMessages.KindTypes + "<br>";
                        }
                        else
                        {
                            // For example, "m" sets valid to true, while "X" appends KindTypes;
                            // the length check above guarantees exactly one character here.
                            if (Convert.ToChar(obj.TipoMaterial.Substring(0, 1)) != 'P' && Convert.ToChar(obj.TipoMaterial.Substring(0, 1)) != 'M'
                                && Convert.ToChar(obj.TipoMaterial.Substring(0, 1)) != 'p' && Convert.ToChar(obj.TipoMaterial.Substring(0, 1)) != 'm')
                            {
                                obj.LogMessage = obj.LogMessage + Resources.LogMessages.KindTypes + "<br>";
                            }
                            else
                            {
                                valid = true;
                            }

                        }
                    }

                    // The material number is looked up for the loader's IdCompany.
                    part.NumeroParteCompania = obj.NumeroMaterial;
                    part.IdCompania = IdCompany;
                    partAlreadyExists = partDAL.SelectPartModelbyNumeroParteCompania(part);
                    // There are three outcomes. If no part exists for the company,
                    // MaterialNumberCompany is added. If a part exists but the type is not valid,
                    // MaterialNumberType is added. If the type is valid, a part with that number
                    // and type must also exist, or MaterialNumberType is added.
                    if (partAlreadyExists.Count > 0)
                    {
                        if (valid)
                        {
                            ParteModelo result = partDAL.SelectPartModelNumberAlreadyExists(new ParteModeloFinder { NumeroParteCompania = obj.NumeroMaterial, IdCompania = IdCompany, Tipo = Convert.ToChar(obj.TipoMaterial.Substring(0, 1)) }).FirstOrDefault();
                            if (result != null)
                            {
                                obj.IdParte = result.IdParte;
                                // TipoOperacion is "2" for M or m and "1" for P or p; for example,
                                // TipoMaterial "p" gives "1".
                                obj.TipoOperacion = string.Equals(obj.TipoMaterial, "M", StringComparison.OrdinalIgnoreCase) ? "2" : "1";
                            }
                            else
                            {
                                obj.LogMessage = obj.LogMessage + Resources.LogMessages.MaterialNumberType.Replace("#tipo#", obj.TipoMaterial) + "<br>";
                            }
                        }
                        else
                        {
                            obj.LogMessage = obj.LogMessage + Resources.LogMessages.MaterialNumberType.Replace("#tipo#", obj.TipoMaterial) + "<br>";
                        }
                    }
                    else
                    {
                        obj.LogMessage = obj.LogMessage + Resources.LogMessages.MaterialNumberCompany + "<br>";
                    }
                    // Each Complemento may be null but is limited to 50 characters; a 51-character
                    // Complemento2 adds ExceedCharacters with #num# replaced by "2".
                    if (obj.Complemento1 != null)
                    {

                        if (obj.Complemento1.Length > 50)
                        {
                            obj.LogMessage = obj.LogMessage + Resources.LogMessages.ExceedCharacters.Replace("#num#", "1") + "<br>";
                        }
                    }
                    if (obj.Complemento2 != null)
                    {

                        if (obj.Complemento2.Length > 50)
                        {
                            obj.LogMessage = obj.LogMessage + Resources.LogMessages.ExceedCharacters.Replace("#num#", "2") + "<br>";
                        }
                    }
                    if (obj.Complemento3 != null)
                    {
                        if (obj.Complemento3.Length > 50)
                        {
                            obj.LogMessage = obj.LogMessage + Resources.LogMessages.ExceedCharacters.Replace("#num#", "3") + "<br>";
                        }
                    }
                    // A ClavePedimento of exactly "ALL" clears the code and leaves
                    // IdClavePedimento as loaded. Any other code is looked up, and a lookup that
                    // throws adds CodeNotExist.
                    if (obj.ClavePedimento != null)
                    {
                        if (obj.ClavePedimento == "ALL")
                        {
                            obj.ClavePedimento = null;
                        }
                        else
                        {
                            PedimentoBLL pedimentoBll = new PedimentoBLL(loginInfo);
                            int idClavePedimento = 0;
                            // This inner catch turns a failed code lookup into a row message
                            // instead of a logged error, so the remaining checks still run.
                            try
                            {
                                idClavePedimento = pedimentoBll.SelectClavePedimentobyCode(obj.ClavePedimento);
                                obj.IdClavePedimento = idClavePedimento;
                            }
                            catch
                            {
                                obj.LogMessage = obj.LogMessage + Resources.LogMessages.CodeNotExist + "<br>";
                            }

                        }
                    }
                    ////En base a estos campos vemos si es un alta, modificacion o es registro invalido
                    processingFiles.Hits = ++Hits;
                    // Only a row with no messages is valid. A blank message means both the
                    // identifier and the part lookups succeeded and set IdIdentificador and
                    // IdParte, which the conversion reads with .Value.
                    if (string.IsNullOrWhiteSpace(obj.LogMessage))
                    {
                        obj.IsValid = true;
                        InsertUpadateIdentificadoresXMaterial(obj);
                    }
                    else
                    {
                        obj.IsValid = false;
                    }

                }
                catch (Exception err)
                {
                    // The error is logged with the login info and its id appended; the row is
                    // saved as invalid here and saved again after the catch.
                    int errorLog = BLL.ErrorLogBLL.InsertErrorLog(err, loginInfo);
                    obj.LogMessage = obj.LogMessage + Resources.Errors.AnErrorOccurredWithTheId + errorLog.ToString() + "<br>";
                    obj.IsValid = false;
                    identificadorXMatDAL.UpdateDataMassLoading_IdentificadoresXMaterial(obj);
                }
                // The count and the saves run for every row, whatever its outcome. Fetching the
                // next row depends on this save taking the current one out of
                // SelectProcessedRecord's results.
                processingFiles.ProcessedRecords = ++ProcessedRecords;
                processingFilesDAL.Update(processingFiles);
                identificadorXMatDAL.UpdateDataMassLoading_IdentificadoresXMaterial(obj);
                obj = identificadorXMatDAL.SelectProcessedRecord(new DataMassLoading_IdentificadoresXMaterial { IdProcessingFile = IdProcess });
            }
            // Selected again after the loop. After a break the current row was never saved, so it
            // is still returned and the status is not changed to completed.
            obj = identificadorXMatDAL.SelectProcessedRecord(new DataMassLoading_IdentificadoresXMaterial { IdProcessingFile = IdProcess });
            if (obj == null)
            {
                processingFiles.ProcessStatusSTR = Enums.ProcessStatusTool.GetCode(Enums.ProcessStatusType.Completed);
                processingFiles.LastModificationDateUTC = DateTime.UtcNow;
                processingFiles.LastStatusChangedUTC = DateTime.UtcNow;
                processingFilesDAL.UpdateStatusProcess(processingFiles);
            }
        }
        /// <summary>
        /// Updates the first existing record that matches the converted row, copying its
        /// IdIdentificadorXMaterial onto the new values. It inserts when the select returns no
        /// records or a null first element.
        /// </summary>
        public void InsertUpadateIdentificadoresXMaterial(DataMassLoading_IdentificadoresXMaterial obj)
        {
            IdentificadoresXMaterialDAL identificadoresXMaterialDAL = new IdentificadoresXMaterialDAL();
            IdentificadoresXMaterial auxIdentificadoresXMaterial = new IdentificadoresXMaterial();
            IList<IdentificadoresXMaterial> lstIdentificadoresXMaterial = new List<IdentificadoresXMaterial>();
            auxIdentificadoresXMaterial = DataMassLoadingToIdentificadores(obj);
            lstIdentificadoresXMaterial = identificadoresXMaterialDAL.SelectIdentificadoresXMaterial(auxIdentificadoresXMaterial);
            if (lstIdentificadoresXMaterial.Count > 0)
            {
                if (lstIdentificadoresXMaterial[0] != null)
                {
                    auxIdentificadoresXMaterial.IdIdentificadorXMaterial = lstIdentificadoresXMaterial[0].IdIdentificadorXMaterial;
                    identificadoresXMaterialDAL.Update(auxIdentificadoresXMaterial);
                } else
                {
                    identificadoresXMaterialDAL.Insert(auxIdentificadoresXMaterial);
                }
            }
            else
            {
                identificadoresXMaterialDAL.Insert(auxIdentificadoresXMaterial);
            }
        }
        /// <summary>
        /// Copies a validated row into a record with origin 'D' and the row's processing file. It
        /// throws InvalidOperationException if IdIdentificador or IdParte has no value, so call it
        /// only for rows that passed Run's checks.
        /// </summary>
        public IdentificadoresXMaterial DataMassLoadingToIdentificadores(DataMassLoading_IdentificadoresXMaterial obj)
        {
            IdentificadoresXMaterial current = new IdentificadoresXMaterial();
            current.IdIdentificador = obj.IdIdentificador.Value;
            current.IdParte = obj.IdParte.Value;
            current.Complemento1 = obj.Complemento1;
            current.Complemento2 = obj.Complemento2;
            current.Complemento3 = obj.Complemento3;
            current.IdClavePedimento = obj.IdClavePedimento;
            current.TipoOperacion = obj.TipoOperacion;
            current.Origin = 'D';
            current.IdProcessingFile = obj.IdProcessingFile;
            return current;
        }        
        #endregion
        #region Abstract method implementation
        /// <summary>
        /// Throws on every call; Run reads its rows through IdentificadoresXMaterialDAL instead.
        /// </summary>
        public override SupplyTrack.Tools.AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
