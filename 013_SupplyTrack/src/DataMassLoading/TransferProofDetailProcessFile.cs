/*
 * Loads staged transfer-proof detail rows for one processing file, one row at a time. It stops
 * when the staging select returns null or the file's status becomes Deleted or Cancelled. Each row
 * is checked field by field, and every failure is appended to its LogMessage. Only a fully valid
 * row is written: the detail is inserted or updated by transfer proof and item number, then a
 * reference is added or updated. That reference is a document for destination "A" and a set of
 * customs codes for any other destination. After each row the processed count and the staging row
 * are saved, and the file is marked Completed once no staged row remains.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;

using Resources;

namespace SupplyTrack.DataMassLoading
{
    public class TransferProofDetailProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// oTPBLL, oProcessingFile and the inherited ProcessedRecords counter carry over from row
        /// to row. The locals declared inside the loop are reset on each pass, so parsed values
        /// from one row never reach the next.
        /// </summary>
        public override void Run()
        {
            LoginInfo oLoginInfo = LoginInfo.CurrentLoginInfo;
            TransferProofBLL oTPBLL = new TransferProofBLL(oLoginInfo);

            DataMassLoading_TransferProofDetail oDM = new DataMassLoading_TransferProofDetail();
            ProcessingFiles oProcessingFile = new ProcessingFiles();

            ProcessingFilesBLL oProcessingFileBLL = new ProcessingFilesBLL(oLoginInfo);
            ProcessingFilesDAL oProcessingFileDAL = new ProcessingFilesDAL();

            TransferProof oTransferProof = new TransferProof();
            TransferProofDestination oDestination = new TransferProofDestination();

            ParteBLL oParteBLL = new ParteBLL(oLoginInfo);
            IList<Parte> lParts = new List<Parte>();

            TransferProofDetail oDetail = new TransferProofDetail();

            // Fetches the first staged row for this processing file; the same call at the bottom
            // of the loop fetches the next, and a null result ends the loop.
            oDM = oTPBLL.SelectDataMassLoadingTransferProofDetail(new DataMassLoading_TransferProofDetail { IdProcessingFile = idProcess });

            while (oDM != null)
            {
                // Each row starts valid and every check below can only clear the flag, so it is
                // still true at the end only when all checks passed.
                oDM.IsValid = true;

                // -1 means not resolved yet. These values are read only when the row is still
                // valid, and by then the folio lookup, item parse, destination lookup and quantity
                // parse have each set them.
                int idTransferProof = -1;
                int intItem = -1;
                int idDestination = -1;
                decimal decQuantity = -1;

                string errorReferences = "";
                bool hasErrorReference = false;

                // entryDate stays null unless the customs date parses; sourceDate is only the out
                // target shared by both parse attempts.
                DateTime? entryDate = null;
                DateTime sourceDate = new DateTime();

                // The file record is re-read on every row, so a status stored while the loop runs
                // is seen before the next row is processed.
                oProcessingFile.IdProcessingFile = IdProcess;
                oProcessingFile.ProcessType = "TransferProofDetail";
                oProcessingFile = oProcessingFileBLL.SelectProcessingFilesDetail(oProcessingFile);
                ProcessStatusType status = ProcessStatusTool.GetEnum(oProcessingFile.ProcessStatusType);

                // Breaking here skips the counter and staging updates for the current row, so the
                // select after the loop still returns that row and the status is not set to
                // Completed.
                if (status == ProcessStatusType.Deleted || status == ProcessStatusType.Cancelled)
                    break;

                // All field checks run even after one has failed, so a single pass collects every
                // problem of the row into LogMessage, separated by HTML line breaks.
                try
                {
                    #region Validations
                    //Folio
                    if (String.IsNullOrEmpty(oDM.Folio))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Folio + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        // The folio must name an existing transfer proof of the logged-in company;
                        // its id becomes the parent key of the detail written later.
                        oTransferProof = oTPBLL.SelectTransferProofbyNumberAndCompany(new TransferProof { Number = oDM.Folio, IdCompany = oLoginInfo.IdCompany });

                        if (oTransferProof == null)
                        {
                            oDM.IsValid = false;
                            oDM.LogMessage += Resources.SupplyTrack.Folio + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                        else
                            idTransferProof = oTransferProof.IdTransferProof;
                    }

                    //Item
                    if (String.IsNullOrEmpty(oDM.Item))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Item + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (!int.TryParse(oDM.Item, out intItem))
                    {
                        // A non-numeric item only clears IsValid; unlike the other checks, it
                        // appends no message.
                        oDM.IsValid = false;
                    }

                    //Destination
                    if (String.IsNullOrEmpty(oDM.Destination))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Destination + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        // The destination code is resolved to its id here, but the raw code in
                        // oDM.Destination is what later chooses between the document and the
                        // customs-code branches.
                        oDestination = oTPBLL.SelectTransferProofDestinationByCode(oDM.Destination);

                        if (oDestination == null)
                        {
                            oDM.IsValid = false;
                            oDM.LogMessage += Resources.SupplyTrack.Destination + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                        else
                            idDestination = oDestination.IdTransferProofDestination;
                    }

                    //Model Number
                    if (String.IsNullOrEmpty(oDM.ModelNumber))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.ModelNumber + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        // Any non-empty result passes; when several parts match, the first element
                        // of the list is the one stored on the detail.
                        lParts = oParteBLL.SelectModelXNumber(new ParteModeloFinder { NumeroParteCompania = oDM.ModelNumber, IdCompania = oLoginInfo.IdCompany });

                        if (lParts.Count <= 0)
                        {
                            oDM.IsValid = false;
                            oDM.LogMessage += Resources.SupplyTrack.ModelNumber + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                    }

                    //Quantity
                    if (String.IsNullOrEmpty(oDM.Quantity))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Quantity + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (!decimal.TryParse(oDM.Quantity, out decQuantity))
                    {
                        // decimal.TryParse uses the current culture, so which decimal separator is
                        // accepted depends on the thread culture at run time.
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.InvalidQuantity + "<br>";
                    }
                    #endregion

                    #region References
                    // Reference checks and all writes happen only when the basic fields above are
                    // valid.
                    if (oDM.IsValid)
                    {
                        // Destination "A" takes an optional document reference of at most 50
                        // characters; every other destination takes the four customs fields.
                        if (oDM.Destination == "A")
                        {
                            if (!string.IsNullOrEmpty(oDM.Document))
                            {
                                if (oDM.Document.Length > 50)
                                {
                                    oDM.IsValid = false;
                                    oDM.LogMessage += Resources.SupplyTrack.Document + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                                }
                            }                            
                        }
                        else
                        {
                            //Patent
                            if (string.IsNullOrEmpty(oDM.Patente))
                            {
                                // A missing customs field is only recorded here and does not fail
                                // the row yet; the decision is made after all four fields have
                                // been seen.
                                hasErrorReference = true;
                                errorReferences += Resources.SupplyTrack.Patent + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else if(oDM.Patente.Length < 4)
                                oDM.Patente = oDM.Patente.PadLeft(4, '0');
                            else if (oDM.Patente.Length != 4 || oDM.Patente.Length > 4)
                            {
                                // Shorter values were already left-padded with zeros above, e.g.
                                // "12" becomes "0012". Only a value longer than four characters
                                // reaches this branch and fails.
                                oDM.IsValid = false;
                                oDM.LogMessage += Resources.SupplyTrack.Patent + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                            }

                            //Pedimento
                            if (string.IsNullOrEmpty(oDM.Pedimento))
                            {
                                hasErrorReference = true;
                                errorReferences += Resources.SupplyTrack.ImpoExpoForm + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else if (oDM.Pedimento.Length < 7)
                                oDM.Pedimento = oDM.Pedimento.PadLeft(7, '0');
                            else if (oDM.Pedimento.Length != 7 || oDM.Pedimento.Length > 7)
                            {
                                // Same rule with seven characters: "12345" is padded to "0012345",
                                // and eight or more characters fail.
                                oDM.IsValid = false;
                                oDM.LogMessage += Resources.SupplyTrack.ImpoExpoForm + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                            }

                            //Aduana Seccion
                            if (string.IsNullOrEmpty(oDM.AduanaSeccion))
                            {
                                hasErrorReference = true;
                                errorReferences += Resources.SupplyTrack.AduanaSeccion + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else if (oDM.AduanaSeccion.Length < 3)
                                oDM.AduanaSeccion = oDM.AduanaSeccion.PadLeft(3, '0');
                            else if (oDM.AduanaSeccion.Length != 3 || oDM.AduanaSeccion.Length > 3)
                            {
                                // Same rule with three characters: "7" becomes "007", and four or
                                // more characters fail.
                                oDM.IsValid = false;
                                oDM.LogMessage += Resources.SupplyTrack.AduanaSeccion + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                            }

                            //Fecha Pedimento
                            CultureInfo culture = CultureInfo.InvariantCulture;

                            // The customs date must match dd-MM-yyyy or dd/MM/yyyy under the
                            // invariant culture; the second format is tried only when the first
                            // fails.
                            if (string.IsNullOrEmpty(oDM.FechaPedimento))
                            {
                                hasErrorReference = true;
                                errorReferences += Resources.SupplyTrack.ImpoExpoDate + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else if (!DateTime.TryParseExact(oDM.FechaPedimento, "dd-MM-yyyy", culture, DateTimeStyles.None, out sourceDate) &&
                                !DateTime.TryParseExact(oDM.FechaPedimento, "dd/MM/yyyy", culture, DateTimeStyles.None, out sourceDate))
                            {
                                oDM.IsValid = false;
                                oDM.LogMessage += Resources.SupplyTrack.ImpoExpoDate + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                            }
                            else
                                entryDate = sourceDate;

                            // Missing customs fields fail the row only when at least one of the
                            // four was given, and then every missing one is reported from
                            // errorReferences. A row with all four blank stays valid, and its
                            // reference lookup and insert run with those blank codes.
                            if ((!string.IsNullOrEmpty(oDM.Patente) || !string.IsNullOrEmpty(oDM.Pedimento) || 
                                !string.IsNullOrEmpty(oDM.AduanaSeccion) || !string.IsNullOrEmpty(oDM.FechaPedimento)) 
                                && hasErrorReference)
                            {
                                oDM.IsValid = false;
                                oDM.LogMessage += errorReferences;
                            }
                        }

                        // Checked again because the reference checks above can still have cleared
                        // the flag.
                        if (oDM.IsValid)
                        {
                            int detailID = -1;

                            // The detail is matched on transfer proof id and item number. A match
                            // is updated in place; otherwise a new detail is inserted and the id
                            // returned by InsertDetail keys the reference.
                            oDetail = oTPBLL.SelectTransferProofDetailByIdAndItem(new TransferProofDetail
                            {
                                IdTransferProof = idTransferProof,
                                Item = intItem
                            });

                            if (oDetail != null)
                            {
                                detailID = oDetail.IdTransferProofDetail;

                                oDetail.IdTransferProofDestination = idDestination;
                                oDetail.Quantity = decQuantity;
                                // Parent id and item are the match key and stay as they are; only
                                // destination, quantity and part are overwritten.
                                oDetail.IdPart = lParts[0].IdParte;

                                oTPBLL.UpdateDetail(oDetail);
                                
                            }
                            else
                            {
                                oDetail = new TransferProofDetail();

                                oDetail.IdTransferProof = idTransferProof;
                                oDetail.IdTransferProofDestination = idDestination;
                                oDetail.Quantity = decQuantity;
                                oDetail.IdPart = lParts[0].IdParte;
                                oDetail.Item = intItem;

                                detailID = oTPBLL.InsertDetail(oDetail);
                            }

                            if (oDM.Destination == "A")
                            {
                                // A document reference already stored for this detail and document
                                // is left untouched, so reloading the same row adds no second
                                // copy.
                                TransferProofReference oReference = oTPBLL.SelectTransferProofReferenceBykey(new TransferProofReference
                                {
                                    IdTransferProofDetail = detailID,
                                    Document = oDM.Document,
                                    Patente = null,
                                    Pedimento = null,
                                    AduanaSeccion = null
                                });

                                if (oReference == null)
                                {
                                    oTPBLL.AddReference(new TransferProofReference
                                    {
                                        IdTransferProofDetail = detailID,
                                        Document = oDM.Document,
                                        Patente = null,
                                        Pedimento = null,
                                        AduanaSeccion = null,
                                        FechaPedimento = null
                                    });
                                }
                            }
                            else
                            {
                                // Customs references are matched on detail id plus the three
                                // codes, and a match only gets its date replaced. Reloading a row
                                // with a new date therefore updates the stored reference rather
                                // than adding another.
                                TransferProofReference oReference = oTPBLL.SelectTransferProofReferenceBykey(new TransferProofReference
                                {
                                    IdTransferProofDetail = detailID,
                                    Document = null,
                                    Patente = oDM.Patente,
                                    Pedimento = oDM.Pedimento,
                                    AduanaSeccion = oDM.AduanaSeccion
                                });

                                if (oReference == null)
                                {
                                    oTPBLL.AddReference(new TransferProofReference
                                    {
                                        IdTransferProofDetail = detailID,
                                        Document = null,
                                        Patente = oDM.Patente,
                                        Pedimento = oDM.Pedimento,
                                        AduanaSeccion = oDM.AduanaSeccion,
                                        FechaPedimento = entryDate
                                    });
                                }
                                else
                                {
                                    oReference.FechaPedimento = entryDate;
                                    oTPBLL.UpdateTransferProofReference(oReference);
                                }
                            }
                        }                        
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any unexpected failure is written to the error log and its id is appended to
                    // the row's message; the row is marked invalid and the loop goes on to the
                    // next row.
                    int id = ErrorLog.Insert(ex);
                    oDM.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + id;
                    oDM.IsValid = false;
                }

                // Increments the inherited counter and copies the new value onto the file record
                // in one expression.
                oProcessingFile.ProcessedRecords = ProcessedRecords += 1;
                oProcessingFileDAL.Update(oProcessingFile);

                // Saves the row's final IsValid and accumulated LogMessage whether the row was
                // applied or rejected.
                oTPBLL.UpdateDataMassLoadingTransferProofDetail(oDM);

                // Fetches the next staged row; apart from the status check, a null result here is
                // the only way the loop ends.
                oDM = oTPBLL.SelectDataMassLoadingTransferProofDetail(new DataMassLoading_TransferProofDetail { IdProcessingFile = idProcess });
            }

            // Completed is written only when no staged row is left, which excludes the case where
            // the loop broke on a Deleted or Cancelled status.
            oDM = oTPBLL.SelectDataMassLoadingTransferProofDetail(new DataMassLoading_TransferProofDetail { IdProcessingFile = idProcess });
            if (oDM == null)
            {
                oProcessingFile.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Completed);
                oProcessingFile.LastModificationDateUTC = DateTime.UtcNow;
                oProcessingFile.LastStatusChangedUTC = DateTime.UtcNow;
                oProcessingFileDAL.UpdateStatusProcess(oProcessingFile);
            }
        }
    }
}
