/*
 * Runs a batch import of pedimento numbers for the processing file identified by IdProcess. It
 * repeatedly fetches a staged row and checks its patent, customs office, pattern rules and
 * duplicates. Rows that pass are inserted, and each row gets its accumulated messages and validity
 * flag written back. Before each row the processing-file record is reloaded so a cancellation
 * stops the loop. After the loop, the file is marked finalized successfully only if no staged row
 * can be selected.
 */
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Web;

namespace SupplyTrack.DataMassLoading
{
    public class NumeroPedimentoProcessFile : AbstractProcessFile
    {
        public override void Run()
        {

            // The same login info is passed to every business-layer object below.
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;

            DataMassLoading_NumeroPedimentoBLL obj_BLL = new DataMassLoading_NumeroPedimentoBLL(loginInfo);

            DataMassLoading_NumeroPedimento obj = obj_BLL.SelectDML_NumeroPedimento(
            new DataMassLoading_NumeroPedimento() { IdProcessingFile = IdProcess });
            ProcessingFiles _objPF = new ProcessingFiles();
            ProcessingFilesDAL _objPFDAL = new ProcessingFilesDAL();
            ProcessingFilesBLL _objPFBLL = new ProcessingFilesBLL(loginInfo);

            string strErrors = null;
            CatalogoBLL objCatBLL = new CatalogoBLL(loginInfo);


            // The loop runs until the select returns null, so it relies on each update taking the
            // row out of what the select returns.
            while (obj != null)
            {
                // Reset per row. The first += on a null string simply yields the appended text.
                strErrors = null;

                NumeroPedimentoDML _objObjDML_NumeroPedimento = new NumeroPedimentoDML();

                #region UpdateProcessStatus
                _objPF.IdProcessingFile = IdProcess;
                _objPF.ProcessType = "NumerosPedimento";
                // Re-read on every pass so a cancel requested elsewhere is seen before the next
                // row is touched.
                _objPF = _objPFBLL.SelectProcessingFilesDetail(_objPF);


                ProcessStatusType status = ProcessStatusTool.GetEnum(_objPF.ProcessStatusType);

                // Breaking leaves the current row unprocessed and uncounted.
                if (status == ProcessStatusType.ToCancel || status == ProcessStatusType.Cancel)
                    break;
                #endregion

                try
                {
                    obj.IsValid = true;
                    _objObjDML_NumeroPedimento.NumeroPedimento = obj.NumeroPedimento;

                    int idPatente = new PatentXEntityBLL(loginInfo).GetIdPatenteByNumber(obj.Patente);
                    // A result of zero or less means the patent was not found, so IdPatente is
                    // left unset and an error is recorded.
                    if (idPatente > 0)
                        _objObjDML_NumeroPedimento.IdPatente = idPatente;
                    else
                        strErrors += Resources.SupplyTrack.PatentNotFound.Replace("{0}", obj.Patente) + "<br>";
                    // The duplicate check below only runs when a customs office is given. Without
                    // one, IdCustoms stays null.
                    if (!string.IsNullOrEmpty(obj.Aduana))
                    {
                        if (objCatBLL.ExisteAduana(obj.Aduana))
                        {
                            _objObjDML_NumeroPedimento.IdCustoms = objCatBLL.SelectAduanaByNumero(obj.Aduana);
                            if (new NumeroPedimentoDMLBLL(loginInfo).ExistePedimentoRegistrado(_objObjDML_NumeroPedimento)==true)
                                strErrors += Resources.SupplyTrack.PedimentoNumberAlreadyExist.Replace("#PedimentoNumber#", obj.NumeroPedimento);
                        }
                        else
                        {
                            strErrors += Resources.SupplyTrack.AduanaInexistente + "<br>";
                        }
                    }
                    else
                        _objObjDML_NumeroPedimento.IdCustoms = null;


                    // A true result here means the number falls within an existing pattern, which
                    // counts as an error.
                    if (new NumeroPedimentoDMLBLL(loginInfo).NumeroPedimentoEnPatron(_objObjDML_NumeroPedimento))
                        strErrors += Resources.SupplyTrack.NumeroPedimentoEnPatron;

                    // Requires a DML-enabled pattern of type "N" for this patent and customs pair.
                    PedimentoNumberPattern pcp = new PedimentoNumberPattern();
                    pcp.IdPatente = _objObjDML_NumeroPedimento.IdPatente;
                    pcp.IdCustoms = _objObjDML_NumeroPedimento.IdCustoms;
                    pcp.PatternType = "N";
                    pcp.UseDML = true;                    
                    if (!new PedimentoNumberPatternBLL(loginInfo).ExistePatronDML(pcp))
                        strErrors += Resources.SupplyTrack.NoExistePatronDML;

                    // Any accumulated message, even from a single check, blocks the insert and
                    // marks the row invalid.
                    if (string.IsNullOrWhiteSpace(strErrors))
                    {
                        InsertaNumeroPedimentoDML(_objObjDML_NumeroPedimento);
                    }
                    else
                    {
                        
                        obj.IsValid = false;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and its id is added to the row's message. The loop
                    // then moves on to the next row.
                    int Id = ErrorLogBLL.InsertErrorLog(ex, loginInfo);
                    obj.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + Id.ToString() + "<br>";
                    obj.IsValid = false;
                }

                // Messages gathered before an exception are still appended after the logged error
                // id.
                obj.LogMessage += strErrors;

                // Increments the inherited counter and copies the new total onto the
                // processing-file record before saving it.
                _objPF.ProcessedRecords = ProcessedRecords += 1;
                _objPFDAL.Update(_objPF);
                obj_BLL.UpdateDataMassLoading_NumeroPedimento(obj);

                obj = obj_BLL.SelectDML_NumeroPedimento(
                new DataMassLoading_NumeroPedimento() { IdProcessingFile = IdProcess });
            }



            // A fresh select decides completion. After a cancel break a row may still be returned,
            // and then the status is left as it was.
            obj = obj_BLL.SelectDML_NumeroPedimento(
                new DataMassLoading_NumeroPedimento() { IdProcessingFile = IdProcess });

            if (obj == null)
            {
                _objPF.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.FinalizedSuccessfully);
                _objPF.LastModificationDateUTC = DateTime.UtcNow;
                _objPF.LastStatusChangedUTC = DateTime.UtcNow;
                _objPFDAL.UpdateStatusProcess(_objPF);
            }

        }

        /// <summary>
        /// Builds a new business object from the current login info for each insert.
        /// </summary>
        private void InsertaNumeroPedimentoDML(NumeroPedimentoDML objDML_NumeroPedimento)
        {
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            NumeroPedimentoDMLBLL obj_BLL = new NumeroPedimentoDMLBLL(loginInfo);
            obj_BLL.InsertNumeroPedimentoDML(objDML_NumeroPedimento);
        }



        /// <summary>
        /// Copies only the number and sets Used to false. Patent and customs ids are not set here.
        /// </summary>
        public NumeroPedimentoDML DataMassLoadingToNumeroPedimentoDML(DataMassLoading_NumeroPedimento obj)
        {
            NumeroPedimentoDML objDML_NumeroPedimento = new NumeroPedimentoDML();
            objDML_NumeroPedimento.NumeroPedimento = obj.NumeroPedimento;
            objDML_NumeroPedimento.Used = false;
            return objDML_NumeroPedimento;
        }
    }
}
