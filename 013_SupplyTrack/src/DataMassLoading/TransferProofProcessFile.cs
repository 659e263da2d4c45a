/*
 * Loads staged transfer-proof header rows for one processing file, one row at a time. It stops
 * when the staging select returns null or the file's status becomes Deleted or Cancelled. Each row
 * is validated field by field, and every failure is appended to its LogMessage. A fully valid row
 * either updates the transfer proof found by folio and company or inserts a new one with the same
 * fields. After each row the processed counter and the staging row are saved, and the file is
 * marked Completed once no staged row remains.
 */
using System;
using System.Globalization;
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
    public class TransferProofProcessFile : AbstractProcessFile
    {
        public override void Run()
        {
            LoginInfo oLoginInfo = LoginInfo.CurrentLoginInfo;
            TransferProofBLL oTPBLL = new TransferProofBLL(oLoginInfo);

            DataMassLoading_TransferProof oDM = new DataMassLoading_TransferProof();
            ProcessingFiles oProcessingFile = new ProcessingFiles();

            ProcessingFilesBLL oProcessingFileBLL = new ProcessingFilesBLL(oLoginInfo);
            ProcessingFilesDAL oProcessingFileDAL = new ProcessingFilesDAL();

            Entidad oEntidad = new Entidad();
            EntidadBLL oEntidadBLL = new EntidadBLL(oLoginInfo);

            TransferProof oTransferProof = new TransferProof();

            // Fetches the first staged row; the same call at the bottom of the loop fetches the
            // next, and null ends the loop.
            oDM = oTPBLL.SelectDataMassLoadingTransferProof(new DataMassLoading_TransferProof { IdProcessingFile = idProcess });

            while (oDM != null)
            {
                // Reset for each row; the checks below can only clear it.
                oDM.IsValid = true;

                // -1 and false are placeholders. They are read only when the row is valid, and by
                // then the customer lookup and the month, year and flag checks have each set them.
                int idCustomer = -1;
                bool isComplementary = false;
                int intPeriodYear = -1;
                int intPeriodMonth = -1;

                // The file record is re-read on every row, so a stored Deleted or Cancelled status
                // stops the loop before the next row. Breaking skips the counter and staging
                // updates for the current row.
                oProcessingFile.IdProcessingFile = IdProcess;
                oProcessingFile.ProcessType = "TransferProof";
                oProcessingFile = oProcessingFileBLL.SelectProcessingFilesDetail(oProcessingFile);
                ProcessStatusType status = ProcessStatusTool.GetEnum(oProcessingFile.ProcessStatusType);

                if (status == ProcessStatusType.Deleted || status == ProcessStatusType.Cancelled)
                    break;

                try
                {
                    #region Validations
                    //Customer
                    if (string.IsNullOrEmpty(oDM.CustomerNumber))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.CustomerNumber + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        // The customer must exist for the logged-in company and have EmitsCTM set.
                        // A customer that is found but lacks it gets its own message instead of
                        // the not-found one.
                        oEntidad = oEntidadBLL.SelectEntityByNumberAndCompany(new Entidad { NumeroEntidad = oDM.CustomerNumber, IdEntidadP = oLoginInfo.IdCompany });

                        if (oEntidad != null)
                        {
                            if (!oEntidad.EmitsCTM)
                            {
                                oDM.IsValid = false;
                                oDM.LogMessage += Resources.SupplyTrack.Validate_Customer_Not_EmitsCTM + "<br>";
                            }
                            else
                                idCustomer = oEntidad.IdEntidad;
                        }
                        else
                        {
                            oDM.IsValid = false;
                            oDM.LogMessage += Resources.SupplyTrack.CustomerNumber + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                    }

                    //Folio
                    if (string.IsNullOrEmpty(oDM.Folio))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Folio + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (oDM.Folio.Length > 50)
                    {
                        // Only the length of the folio is checked here; whether it already exists
                        // decides later between update and insert.
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Folio + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                    }

                    //Issue Date
                    CultureInfo culture = CultureInfo.InvariantCulture;
                    // Keeps its default value when parsing fails, but the row is then invalid and
                    // this value is never saved.
                    DateTime dtIssueDate = new DateTime();

                    if (string.IsNullOrEmpty(oDM.ExpeditionDate))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.ExpeditionDate + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (!DateTime.TryParseExact(oDM.ExpeditionDate, "dd-MM-yyyy", culture, DateTimeStyles.None, out dtIssueDate) &&
                        !DateTime.TryParseExact(oDM.ExpeditionDate, "dd/MM/yyyy", culture, DateTimeStyles.None, out dtIssueDate))
                    {
                        // Accepts dd-MM-yyyy or dd/MM/yyyy under the invariant culture, trying the
                        // second format only when the first fails.
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.ExpeditionDate + ": " + Resources.SupplyTrack.InvalidDate + "<br>";
                    }

                    //PeriodMonth
                    if (string.IsNullOrEmpty(oDM.PeriodMonth))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.PeriodMonth + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (int.TryParse(oDM.PeriodMonth, out intPeriodMonth))
                    {
                        // Months 1 to 12 pass; 0, 13 or a negative number fail with the same
                        // message as a non-numeric value.
                        if (intPeriodMonth > 12 || intPeriodMonth <= 0)
                        {
                            oDM.IsValid = false;
                            oDM.LogMessage += Resources.SupplyTrack.InvalidMonth + "<br>";
                        }
                    }
                    else
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.InvalidMonth + "<br>";
                    }

                    //PeriodYear
                    if (string.IsNullOrEmpty(oDM.PeriodYear))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.PeriodYear + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (int.TryParse(oDM.PeriodYear, out intPeriodYear))
                    {
                        // Years up to and including 1753 are rejected, so 1753 fails and 1754
                        // passes; there is no upper limit.
                        if (intPeriodYear <= 1753)
                        {
                            oDM.IsValid = false;
                            oDM.LogMessage += Resources.SupplyTrack.InvalidYear + "<br>";
                        }
                    }
                    else
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.InvalidYear + "<br>";
                    }

                    //Complementary
                    if (string.IsNullOrEmpty(oDM.IsComplementary))
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Complementary + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (oDM.IsComplementary != "S" && oDM.IsComplementary != "N" && oDM.IsComplementary != "s" && oDM.IsComplementary != "n")
                    {
                        // Only a single S or N in either case is accepted, so a value such as "Si"
                        // fails; S or s maps to true below.
                        oDM.IsValid = false;
                        oDM.LogMessage += Resources.SupplyTrack.Complementary + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                    }
                    else
                        isComplementary = (oDM.IsComplementary == "S" || oDM.IsComplementary == "s") ? true : false;

                    //ADACE
                    if (string.IsNullOrEmpty(oDM.ADACE))
                    {
                        oDM.IsValid = false;
                        // ADACE has no resource string, so its label is the literal text.
                        oDM.LogMessage += "ADACE" + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else if (oDM.ADACE.Length > 50)
                    {
                        oDM.IsValid = false;
                        oDM.LogMessage += "ADACE" + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                    }
                    #endregion

                    if (oDM.IsValid)
                    {
                        // An existing proof with this folio in the company is updated; otherwise a
                        // new one is inserted. Both branches set the same fields, so a reloaded
                        // row overwrites every header value.
                        oTransferProof = oTPBLL.SelectTransferProofbyNumberAndCompany(new TransferProof { Number = oDM.Folio, IdCompany = oLoginInfo.IdCompany });

                        if (oTransferProof != null)
                        {
                            oTransferProof.IdCustomer = idCustomer;
                            oTransferProof.Number = oDM.Folio;
                            oTransferProof.IssueDate = dtIssueDate;

                            // Year and month are passed together to SetPeriod rather than assigned
                            // as separate properties.
                            oTransferProof.SetPeriod(intPeriodYear, intPeriodMonth);

                            oTransferProof.IsComplementary = isComplementary;
                            oTransferProof.AdministrationCode = oDM.ADACE;
                            oTransferProof.Active = true;
                            oTransferProof.IdCompany = oLoginInfo.IdCompany;

                            try
                            {
                                // A SupplyTrackValidationException from the save becomes a row
                                // message without an error-log entry. Any other exception reaches
                                // the outer catch, which logs it and appends the log id.
                                oTPBLL.UpdateTransferProof(oTransferProof);                               
                            }
                            catch (SupplyTrackValidationException ex)
                            {
                                oDM.LogMessage += ex.Message + "<br>";
                                oDM.IsValid = false;
                            }
                        }
                        else
                        {
                            // Same field assignments as the update branch, applied to a fresh
                            // object.
                            oTransferProof = new TransferProof();

                            oTransferProof.IdCustomer = idCustomer;
                            oTransferProof.Number = oDM.Folio;
                            oTransferProof.IssueDate = dtIssueDate;

                            oTransferProof.SetPeriod(intPeriodYear, intPeriodMonth);

                            oTransferProof.IsComplementary = isComplementary;
                            oTransferProof.AdministrationCode = oDM.ADACE;
                            oTransferProof.Active = true;
                            oTransferProof.IdCompany = oLoginInfo.IdCompany;

                            try
                            {
                                oTPBLL.InsertTransferProof(oTransferProof);                                
                            }
                            catch (SupplyTrackValidationException ex)
                            {
                                oDM.LogMessage += ex.Message + "<br>";
                                oDM.IsValid = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unexpected failures are logged, their id is appended to the row message, and
                    // processing continues with the next row.
                    int id = ErrorLog.Insert(ex);
                    oDM.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + id;
                    oDM.IsValid = false;
                }                

                // Increments the inherited counter and stores the new value on the file record in
                // one expression.
                oProcessingFile.ProcessedRecords = ProcessedRecords += 1;
                oProcessingFileDAL.Update(oProcessingFile);

                // Saves the row's final IsValid and LogMessage whether it was applied or rejected.
                oTPBLL.UpdateDataMassLoadingTransferProof(oDM);

                oDM = oTPBLL.SelectDataMassLoadingTransferProof(new DataMassLoading_TransferProof { IdProcessingFile = idProcess });
            }

            // Completed is written only when no staged row is left. After a break on Deleted or
            // Cancelled, the current row is still returned, so the status stays as it was.
            oDM = oTPBLL.SelectDataMassLoadingTransferProof(new DataMassLoading_TransferProof { IdProcessingFile = idProcess });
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
