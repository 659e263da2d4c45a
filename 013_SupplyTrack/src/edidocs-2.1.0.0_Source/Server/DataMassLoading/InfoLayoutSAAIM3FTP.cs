/*
 * Validates the staged SAAIM3 FTP layout rows of one processing file, one row at a time, and
 * copies each valid row onto the matching stored InfoLayoutSAAIM3FTP record. For each row, Run
 * checks the processing file's status, builds an error text separated by <br> breaks, and on
 * success converts the row and updates the stored record found by pedimento, patente and aduana.
 * After every row it saves the counters and the row's IsValid and LogMessage. Once no unprocessed
 * row remains, it marks the processing file as processed. IdProcess, Hits and ProcessedRecords are
 * inherited members.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using SupplyTrack.Enums;
using SupplyTrack.BLL;

namespace SupplyTrack.DataMassLoading
{
    public class InfoLayoutSAAIM3FTPProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            //Variables
            InfoLayoutSAAIM3FTPDAL infoLayoutSAAIM3FTPDAL = new InfoLayoutSAAIM3FTPDAL();
            // Fetches the first staged row of this processing file that the query still treats as
            // unprocessed. A null result means there is nothing to do, and the loop is skipped.
            DataMassLoading_InfoLayoutSAAIM3FTP item = infoLayoutSAAIM3FTPDAL.SelectUnprocessedRecord_InfoLayoutSAAIM3FTP(new DataMassLoading_InfoLayoutSAAIM3FTP
            {
                IdProcessingFile = IdProcess
            });

            LoginInfo currentUser = LoginInfo.CurrentLoginInfo;

            ProcessingFiles processingFile = new ProcessingFiles();
            ProcessingFilesDAL processingFileDAL = new ProcessingFilesDAL();
            ProcessingFilesBLL processingFileBLL = new ProcessingFilesBLL(currentUser);
            
            String error = string.Empty;

            // The loop ends only when no unprocessed row comes back or the status check breaks.
            // Each pass therefore depends on the saves at the end of the body changing what the
            // next query returns.
            while (item != null)
            {
                error = string.Empty;

                // The key and process type are set again on every pass because the line below
                // replaces processingFile with the freshly read record.
                processingFile.IdProcessingFile = IdProcess;
                processingFile.ProcessType = "InfoLayoutSAAIM3FTP";
                processingFile = processingFileBLL.SelectProcessingFilesDetail(processingFile);
                ProcessStatusType processStatus = ProcessStatusTool.GetEnum(processingFile.ProcessStatusType);
                // Re-reading the status before each row lets a cancel or failure recorded
                // elsewhere stop the run. The current row is then left unsaved.
                if (processStatus == ProcessStatusType.Canceled || 
                    processStatus == ProcessStatusType.Failure)
                {
                    break;
                }

                try
                {
                    // Each key is required and must have an exact length: Pedimento 7 characters,
                    // Patente 4 and Aduana 3. For example, 123456 as Pedimento adds the length
                    // message, and a whitespace-only value counts as missing. Messages accumulate,
                    // each ending in <br>, so one row can report several problems.
                    if (string.IsNullOrWhiteSpace(item.Pedimento))
                        error += Resources.LogMessages.PedimentoNumberMandatory + " <br>";
                    else if (item.Pedimento.Length != 7)
                    {
                        error += Resources.LogMessages.LengthPedimentoNumberIncorrect + "<br>";
                    }

                    if (string.IsNullOrWhiteSpace(item.Patente))
                        error += Resources.LogMessages.PatenteNumberMandatory + " <br>";
                    else if (item.Patente.Length != 4)
                    {
                        error += Resources.LogMessages.LengthPatentNumberIncorrect + "<br>";
                    }

                    if (string.IsNullOrWhiteSpace(item.Aduana))
                        error += Resources.LogMessages.CustomsNumberMandatory + " <br>";
                    else if (item.Aduana.Length != 3)
                    {
                        error += Resources.LogMessages.LengthCustomsNumberIncorrect + "<br>";
                    }

                    // The stored-record lookup runs only when the three key checks added nothing,
                    // so a badly formed key reports just its format error and not also
                    // PedimentoNotFound.
                    if (string.IsNullOrEmpty(error))
                    {
                        InfoLayoutSAAIM3FTPDAL infoLayoutSAAIM3FTPDAL2 = new InfoLayoutSAAIM3FTPDAL();
                        InfoLayoutSAAIM3FTP infoLayoutSAAIM3FTP = new InfoLayoutSAAIM3FTP();
                        infoLayoutSAAIM3FTP.NumeroPedimento = item.Pedimento;
                        infoLayoutSAAIM3FTP.Patente = item.Patente;
                        infoLayoutSAAIM3FTP.Aduana = item.Aduana;

                        // A missing stored record means the row cannot be applied, because the
                        // valid path only updates existing records.
                        IList<InfoLayoutSAAIM3FTP> infoLayoutSAAIM3FTPList = infoLayoutSAAIM3FTPDAL2.SelectRegInfoLayout(infoLayoutSAAIM3FTP);
                        if (infoLayoutSAAIM3FTPList.Count == 0)
                        {
                            error += Resources.LogMessages.PedimentoNotFound + "<br>";
                        }
                    }

                    // Optional amount fields are checked only when they are not blank. The pattern
                    // expects up to 14 digits or commas, then optionally one separator character
                    // and one to four digits. For example, 1,250.50 passes and abc fails, and the
                    // field label fills the {0} slot of the message.
                    if (!string.IsNullOrWhiteSpace(item.AnticipoMN))
                    {
                        if (!Regex.IsMatch(item.AnticipoMN, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.Advance + "MN") + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.AnticipoUSD))
                    {
                        if (!Regex.IsMatch(item.AnticipoUSD, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.Advance + "USD") + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.HonorariosAgenteAduanal))
                    {
                        if (!Regex.IsMatch(item.HonorariosAgenteAduanal, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.CustomsBrokerFees) + "<br>";
                        }
                    }

                    // FacturaFletesNac is free text limited to 40 characters, as is CuentaGastos
                    // below, and both reuse the format message.
                    if (!string.IsNullOrWhiteSpace(item.FacturaFletesNac))
                    {
                        if (item.FacturaFletesNac.Length > 40)
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.FacturaFletesNacionales) + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.MontoFletesNac))
                    {
                        if (!Regex.IsMatch(item.MontoFletesNac, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.NationalFreightAmount) + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.GastosComprobados))
                    {
                        if (!Regex.IsMatch(item.GastosComprobados, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.ProvenExpenses) + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.IVAHonorarios))
                    {
                        if (!Regex.IsMatch(item.IVAHonorarios, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.IVAInFees) + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.ErogacionesExtranjero))
                    {
                        if (!Regex.IsMatch(item.ErogacionesExtranjero, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.Erogaciones) + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.Acarreos))
                    {
                        if (!Regex.IsMatch(item.Acarreos, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.CarriesManeuvers) + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.Total))
                    {
                        if (!Regex.IsMatch(item.Total, @"(^[0-9,]{0,14})+((.)?[0-9]{1,4})?$"))
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.Total) + "<br>";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(item.CuentaGastos))
                    {
                        if (item.CuentaGastos.Length > 40)
                        {
                            error += Resources.LogMessages.FormatIncorrect.Replace("{0}", Resources.SupplyTrack.lblExpensesAccount) + "<br>";
                        }
                    }

                    // Hits counts every row that got through validation without an exception,
                    // whether valid or not. ProcessedRecords below also counts rows that threw.
                    Hits++;
                    processingFile.Hits = Hits;
                    // A valid row is applied to the stored record at once, and its LogMessage is
                    // not cleared. An invalid row only gets its flag and message here, and the
                    // save after the try block writes them.
                    if (string.IsNullOrWhiteSpace(error))
                    {
                        item.IsValid = true;
                        UpdateInfoLayoutSAAIM3FTP(item);
                    }
                    else
                    {
                        item.IsValid = false;
                        item.LogMessage = error;
                    }
                    
                }
                catch (Exception ex)
                {
                    //Insert the error log
                    int id = ErrorLog.Insert(ex);

                    //Return the message in the users language of with the correct id.
                    error = Resources.Errors.AnErrorOccurredWithTheId + id;
                    // Any exception, for example from Convert.ToDecimal or from an update on the
                    // valid path, leaves the row invalid with a message that holds the error-log
                    // id.
                    item.LogMessage = error;
                    item.IsValid = false;
                    infoLayoutSAAIM3FTPDAL.UpdateDataMassLoading_InfoLayoutSAAIM3FTP(item);
                }

                //This process could be slow and we need to track the 
                //processed records in another transaction
                ProcessedRecords++;
                processingFile.ProcessedRecords = ProcessedRecords;

                processingFileDAL.Update(processingFile);
                // Writes the row's IsValid and LogMessage back to the staging data. The next query
                // has only this save to move past the row.
                infoLayoutSAAIM3FTPDAL.UpdateDataMassLoading_InfoLayoutSAAIM3FTP(item);

                item = infoLayoutSAAIM3FTPDAL.SelectUnprocessedRecord_InfoLayoutSAAIM3FTP(new DataMassLoading_InfoLayoutSAAIM3FTP
                {
                    IdProcessingFile = IdProcess
                });
            }

            // Queried once more so that the status becomes FileProcessed only when no unprocessed
            // row is left. After a cancel or failure break, the current row is still unsaved, so
            // item is non-null and the status stays as it was.
            item = infoLayoutSAAIM3FTPDAL.SelectUnprocessedRecord_InfoLayoutSAAIM3FTP(new DataMassLoading_InfoLayoutSAAIM3FTP
            {
                IdProcessingFile = IdProcess
            });

            if (item == null)
            {
                // Stores the status code rather than the enum, and stamps both the modification
                // time and the status-change time in UTC.
                processingFile.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.FileProcessed);
                processingFile.LastModificationDateUTC = System.DateTime.UtcNow;
                processingFile.LastStatusChangedUTC = System.DateTime.UtcNow;

                processingFileDAL.UpdateStatusProcess(processingFile);
            }

        }

        /// <summary>
        /// This method verify if 
        /// the file is already in DB
        /// to update the stored report
        /// </summary>
        /// <param name="item"></param>
        private void UpdateInfoLayoutSAAIM3FTP(DataMassLoading_InfoLayoutSAAIM3FTP item)
        {
            InfoLayoutSAAIM3FTPDAL infoLayoutSAAIM3FTPDAL = new InfoLayoutSAAIM3FTPDAL();
            
            // Builds the replacement record first, because the lookup below uses its pedimento,
            // patente and aduana as the search key.
            InfoLayoutSAAIM3FTP temp = ConversionDataMassLoading(item);
            // When several stored records share the key, only the first match is updated. When
            // there is none, the method does nothing and the row still counts as valid.
            InfoLayoutSAAIM3FTP infoLayoutSAAIM3FTP = infoLayoutSAAIM3FTPDAL.SelectRegInfoLayout(temp).FirstOrDefault();
            if (infoLayoutSAAIM3FTP != null)
            {
                // The stored id is copied onto the new record so that the update targets that
                // record, while the other values come from the staged row.
                temp.IdInfoLayoutSAAIM3 = infoLayoutSAAIM3FTP.IdInfoLayoutSAAIM3;
                infoLayoutSAAIM3FTPDAL.UpdateInfoLayoutSAAIM3FTP(temp);
            }
        }

        /// <summary>
        /// This method converts from
        /// DataMassLoading_InfoLayoutSAAIM3FTP
        /// to InfoLayoutSAAIM3FTP object
        /// </summary>
        /// <param name="item">DataMassLoading_InfoLayoutSAAIM3FTP</param>
        /// <returns>InfoLayoutSAAIM3FTP</returns>
        private InfoLayoutSAAIM3FTP ConversionDataMassLoading(DataMassLoading_InfoLayoutSAAIM3FTP item)
        {
            // Empty amount text leaves the matching property at its default instead of being
            // converted. CuentaGastos and ProveedorCentralizado are copied only when non-empty,
            // whereas FacturaFletesNac is copied as it is.
            InfoLayoutSAAIM3FTP infoLayoutSAAIM3FTP = new InfoLayoutSAAIM3FTP();
            infoLayoutSAAIM3FTP.NumeroPedimento = item.Pedimento;
            infoLayoutSAAIM3FTP.Patente = item.Patente;
            infoLayoutSAAIM3FTP.Aduana = item.Aduana;
            if (!string.IsNullOrEmpty(item.AnticipoMN))
            {
                // Convert.ToDecimal parses with the current culture, so how commas and dots in a
                // value like 1,250.50 are read depends on the server's culture settings.
                infoLayoutSAAIM3FTP.AnticipoMN = Convert.ToDecimal(item.AnticipoMN);
            }
            if (!string.IsNullOrEmpty(item.AnticipoUSD))
            {
                infoLayoutSAAIM3FTP.AnticipoUSD = Convert.ToDecimal(item.AnticipoUSD);
            }
            if (!string.IsNullOrEmpty(item.HonorariosAgenteAduanal))
            {
                infoLayoutSAAIM3FTP.HonorariosAgenteAduanal = Convert.ToDecimal(item.HonorariosAgenteAduanal);
            }
            infoLayoutSAAIM3FTP.FacturaFletesNac = item.FacturaFletesNac;
            if (!string.IsNullOrEmpty(item.MontoFletesNac))
            {
                infoLayoutSAAIM3FTP.MontoFletesNac = Convert.ToDecimal(item.MontoFletesNac);
            }
            if (!string.IsNullOrEmpty(item.GastosComprobados))
            {
                infoLayoutSAAIM3FTP.GastosComprobados = Convert.ToDecimal(item.GastosComprobados);
            }
            if (!string.IsNullOrEmpty(item.IVAHonorarios))
            {
                infoLayoutSAAIM3FTP.IVAHonorarios = Convert.ToDecimal(item.IVAHonorarios);
            }
            if (!string.IsNullOrEmpty(item.ErogacionesExtranjero))
            {
                infoLayoutSAAIM3FTP.ErogacionesExtranjero = Convert.ToDecimal(item.ErogacionesExtranjero);
            }
            if (!string.IsNullOrEmpty(item.Acarreos))
            {
                // The staged Acarreos value is written to AcarreosManiobras.
                infoLayoutSAAIM3FTP.AcarreosManiobras = Convert.ToDecimal(item.Acarreos);
            }
            if (!string.IsNullOrEmpty(item.Total))
            {
                infoLayoutSAAIM3FTP.Total = Convert.ToDecimal(item.Total);
            }
            if (!string.IsNullOrEmpty(item.CuentaGastos))
            {
                infoLayoutSAAIM3FTP.CuentaGastos = item.CuentaGastos;
            }
            if (!string.IsNullOrEmpty(item.ProveedorCentralizado))
            {
                infoLayoutSAAIM3FTP.ProveedorCentralizado = item.ProveedorCentralizado;
            }

            // Carries the staged row's processing file id onto the record whose values replace the
            // stored ones.
            infoLayoutSAAIM3FTP.IdProcessingFile = item.IdProcessingFile;

            return infoLayoutSAAIM3FTP;
        }
    }
}
