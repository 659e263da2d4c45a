/*
 * Works through the pending rows of one comments-per-item bulk load, identified by IdProcess, one
 * row at a time until the select returns null or the process is being cancelled. For each row it
 * checks the pedimento number, aduana and patente, checks that the pedimento exists, and checks
 * the item number and the comment. Only when every check passes does it store the comment as one
 * or more notes on the found item. The row's IsValid and LogMessage are written back, and the
 * processed-record count is saved whether the row passed, failed or threw. When no pending row
 * remains after the loop, the process is marked Completed.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.Enums;
using SupplyTrack.Validators;

namespace SupplyTrack.DataMassLoading
{
    public class ComentariosXPartidaProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            #region Objects

            LoginInfo login = LoginInfo.CurrentLoginInfo;

            PedimentoDetailNoteBLL pedimentobll = new PedimentoDetailNoteBLL(login);

            ProcessingFiles ProcessingFiles = new ProcessingFiles();

            ProcessingFilesBLL ProcessingFilesbll =
                new ProcessingFilesBLL(login);

            ProcessingFilesDAL ProcessingFilesDAL = new ProcessingFilesDAL();

            // This is the first pending row for this process. The same select at the end of each
            // pass supplies the next row, so the loop ends only when it returns null or a cancel
            // is seen.
            DataMassLoading_ComentariosXPartida row =
                pedimentobll.SelectDataMassLoadingComentariosXPartida(
                new DataMassLoading_ComentariosXPartida { IdProcessingFile = IdProcess });

            CatalogoBLL catBLL = new CatalogoBLL(login);

            #endregion

            string LogMesagge = null;
            #region Process

            while (row != null)
            {
                #region initialize variables

                LogMesagge = null;

                string aduana = string.Empty;

                string ProcessMessage = string.Empty;

                #endregion

                // The process record is re-read on every pass so that a cancel requested mid-run
                // is noticed before the next row. The object read here is also the one whose
                // counter is saved in finally.
                ProcessingFiles.IdProcessingFile = IdProcess;
                ProcessingFiles.ProcessType = "ComentariosXPartida";
                ProcessingFiles = ProcessingFilesbll.SelectProcessingFilesDetail(ProcessingFiles);
                ProcessStatusType status = ProcessStatusTool.GetEnum(ProcessingFiles.ProcessStatusType);
                if (status == ProcessStatusType.Cancelling || status == ProcessStatusType.Cancelled)
                {
                    // Leaving here skips the current row entirely: nothing is validated or written
                    // back for it.
                    break;
                }

                try
                {
                    DataMassLoading_ComentariosXPartida objComentarioXPartidaPending = new DataMassLoading_ComentariosXPartida();

                    PedimentoFinder objPedimento = new PedimentoFinder();

                    // Each failed check adds a code here instead of stopping, so one row can
                    // report several problems at once.
                    List<string> errorList = new List<string>();

                    #region VALIDATE NUMERO DE PEDIMENTO

                    if (!string.IsNullOrEmpty(row.NumeroPedimento))
                    {
                        objPedimento.NumeroPedimento = row.NumeroPedimento;
                    }
                    else
                    {
                        errorList.Add("PedimentoNumberRequired");
                    }

                    #endregion

                    #region VALIDATE ADUANA

                    if (!string.IsNullOrEmpty(row.Aduana))
                    {
                        Catalogo cat = new Catalogo();
                        // This is the catalogue id looked up for the aduana text; zero or a
                        // negative value counts as not found.
                        cat.IdCatalogo = catBLL.SelectIdCatalogoPorAduana(row.Aduana);

                        if (cat != null && cat.IdCatalogo > 0)
                        {
                            objPedimento.IdAduanaDespacho = cat.IdCatalogo;
                        }
                        else
                        {
                            errorList.Add("AduanaNotFound");
                        }
                    }
                    else
                    {
                        errorList.Add("AduanaRequired");
                    }

                    #endregion

                    #region VALIDATE PATENTE

                    if (!string.IsNullOrEmpty(row.Patente))
                    {
                        objPedimento.Patente = row.Patente;
                    }
                    else
                    {
                        errorList.Add("PatenteRequired");
                    }

                    #endregion

                    #region VALIDATE IF PEDIMENTO EXISTS


                    PedimentoBLL pedimentoBLL = new PedimentoBLL(login);

                    Pedimento objPedimentoResult = new Pedimento();

                    // This lookup runs even when earlier checks failed, using whatever fields were
                    // filled in on objPedimento.
                    objPedimentoResult = pedimentoBLL.SelectPedimentoByNumeroPatenteIdAduanaDML(objPedimento);

                    if (objPedimentoResult == null)
                    {
                        errorList.Add("PedimentoNotFound");
                    }

                    #endregion

                    #region VALIDATE ITEM NUMBER

                    int IdPartida = 0;

                    // The item is resolved only inside a found pedimento. When the pedimento
                    // lookup failed, this branch is skipped and ItemRequired is reported alongside
                    // PedimentoNotFound.
                    if (!string.IsNullOrEmpty(row.Item) && objPedimentoResult != null)
                    {
                        PartidaXPedimento objPartidaXPedimento = new PartidaXPedimento();

                        int ItemNumber;

                        if (Int32.TryParse(row.Item, out ItemNumber))
                        {
                            objPartidaXPedimento.NumeroPartida = ItemNumber;
                        }
                        else
                        {
                            errorList.Add("ItemNotFound");
                        }
                        // The partida is searched within the found pedimento's IdPrepedimento, so
                        // the same item number in another pedimento does not match.
                        objPartidaXPedimento.IdPrePedimento = objPedimentoResult.IdPrepedimento;

                        PartidaXPedimentoBLL objPartidaBLL = new PartidaXPedimentoBLL(login);

                        IdPartida = objPartidaBLL.SelectIdPartidaFromDML(objPartidaXPedimento);

                        // Zero is the not-found result of the partida lookup.
                        if (IdPartida == 0)
                        {
                            errorList.Add("PartidaNotFound");
                        }

                    }
                    else
                    {
                        errorList.Add("ItemRequired");
                    }

                    #endregion

                    string comentario = string.Empty;
                    #region VALIDATE COMENTARIO


                    if (!string.IsNullOrEmpty(row.Comentario))
                    {
                        // The text is trimmed, then at most one double quote is stripped from each
                        // end. For example, text with two quotes on each side keeps one quote on
                        // each side.
                        comentario = row.Comentario.Trim();
                        if (comentario != null && comentario.Length > 0 && comentario[0] == '"')
                        {
                            comentario = comentario.Remove(0, 1);
                        }

                        if (comentario != null && comentario.Length > 0 && comentario[comentario.Length - 1] == '"')
                        {
                            comentario = comentario.Remove(comentario.Length - 1, 1);
                        }

                    }
                    else
                    {
                        // The required check runs on the raw text, so a comment made only of
                        // spaces or quotes passes it and can end up empty after trimming.
                        errorList.Add("CommentRequired");
                    }

                    #endregion

                    if (errorList.Count == 0)
                    {
                        // Save note

                        PedimentoNote objNote = new PedimentoNote();
                        string rawComment = comentario;
                        string newComment = comentario;
                        // Long comments are cut into notes of at most 120 characters, all pointing
                        // to the same IdPartida and inserted in text order. For 250 characters,
                        // the loop stores characters 0–119 and 120–239, and the last 10 go in
                        // after it. A comment of exactly 120 characters skips the loop and gives
                        // one note.
                        while (newComment.Length > 120)
                        {
                            objNote = new PedimentoNote();

                            objNote.IdReference = IdPartida;
                            objNote.Note = newComment.Substring(0, 120);

                            newComment = newComment.Substring(120);
                            pedimentobll.Insert(objNote);
                        }
                        // The remainder, or the whole comment when it is 120 characters or fewer,
                        // is always inserted, even when empty.
                        objNote = new PedimentoNote();

                        objNote.IdReference = IdPartida;
                        objNote.Note = newComment;

                        pedimentobll.Insert(objNote);


                        row.IsValid = true;
                    }
                    else
                    {

                        // The codes are joined with an HTML line break, for example
                        // AduanaRequired<br>PatenteRequired.
                        row.LogMessage = string.Join("<br>", errorList);
                        row.IsValid = false;
                    }
                }
                #region Exceptions
                catch (Exception exm)
                {
                    // The exception is logged, and only its reference number reaches the row,
                    // appended to the localized error text.
                    int nLogRefNumber = ErrorLog.Insert(exm);
                    LogMesagge = Resources.Errors.AnErrorOccurredWithTheId + nLogRefNumber;

                    row.LogMessage = LogMesagge;
                    row.IsValid = false;
                }
                #endregion
                finally
                {
                    #region Actualiza el número de registros procesados
                    // The pre-increment makes the stored count include this row; it runs for
                    // passed, failed and thrown rows alike.
                    ProcessingFiles.ProcessedRecords = ++ProcessedRecords;
                    ProcessingFilesbll.Update(ProcessingFiles);
                    #endregion

                    pedimentobll.UpdateDataMassLoading_ComentariosXPartida(row);
                }

                #region Obtiene nuevo objeto para procesar
                row = pedimentobll.SelectDataMassLoadingComentariosXPartida(
                new DataMassLoading_ComentariosXPartida { IdProcessingFile = IdProcess });
                #endregion
            }

            #endregion

            #region Si no hubo errores
            // One more select runs after the loop; Completed is written only when it finds no
            // pending row for IdProcess.
            row = pedimentobll.SelectDataMassLoadingComentariosXPartida(
                new DataMassLoading_ComentariosXPartida { IdProcessingFile = IdProcess });

            if (row == null)
            {
                ProcessingFiles.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                ProcessingFiles.LastModificationDateUTC = DateTime.UtcNow;
                ProcessingFiles.LastStatusChangedUTC = DateTime.UtcNow;
                // The status change goes straight to the DAL with the UTC time stamps set just
                // above, not through ProcessingFilesbll.
                ProcessingFilesDAL.UpdateStatusProcess(ProcessingFiles);
            }
            #endregion
        }
    }
}
