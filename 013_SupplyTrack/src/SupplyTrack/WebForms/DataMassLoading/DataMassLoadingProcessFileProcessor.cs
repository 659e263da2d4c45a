/*
 * Works through the staged rows of one mass-loading file, one row at a time, for two kinds of
 * upload: units of measure, and settlements of transfer-proof lines against sales invoice lines.
 * Each Run fetches a staged row by the inherited process id and reloads the processing-file record
 * so a stop request is honoured between rows. It then validates the row's text fields, resolves
 * referenced records, and saves through the business layer when the row is still valid. A finally
 * block bumps the shared ProcessedRecords counter, stores the row with its accumulated HTML log
 * and fetches the next row. The loop ends when no row comes back or the status reads Stopping or
 * Stopped, and the file is marked Finished only if a fresh query then finds nothing staged.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Tools;
using System.Data.Common;
using SupplyTrack.Data.Common;
using SupplyTrack.Objects;
using SupplyTrack.Enums;

namespace SupplyTrack.DataMassLoading
{
    /// <summary>
    /// Loads units of measure: each valid row becomes a catalogue entry plus its unit attributes
    /// and linked code ids, applied in one DML call.
    /// </summary>
    public class UnitsOfMeasureProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Processes rows until none remain or a stop is requested. Every row that enters the try
        /// is written back with its log, whether it saved, failed validation or threw.
        /// </summary>
        public override void Run()
        {
            LoginInfo lg = LoginInfo.CurrentLoginInfo;
            BLL.UnitMeasureBLL bll = new BLL.UnitMeasureBLL(lg);
            Objects.DataMassLoading_UnitsOfMeasure unitmeasure = new Objects.DataMassLoading_UnitsOfMeasure();
            Objects.ProcessingFiles pf = new Objects.ProcessingFiles();
            BLL.ProcessingFilesBLL pfbll = new BLL.ProcessingFilesBLL(lg);
            // Reads of the processing-file record go through the business layer, while the counter
            // and status writes go straight to the data layer.
            DAL.ProcessingFilesDAL pfdal = new DAL.ProcessingFilesDAL();
             
            // These two are used only to resolve the optional US customs and FDA codes into ids.
            BLL.MainCodeBLL mbll = new BLL.MainCodeBLL(lg);
            BLL.FDACodesBLL fbll = new BLL.FDACodesBLL(lg);

            
            // The same query runs again after each row is stored, so the loop only moves on if a
            // stored row is no longer returned by it.
            unitmeasure = bll.SelectDataMassLoadingUnitsOfMeasure(new Objects.DataMassLoading_UnitsOfMeasure { IdProcessingFile = this.IdProcess});
            while (unitmeasure != null)
            {
                Objects.MainCode mcode = new Objects.MainCode();
                Objects.FDACodes fcode = new Objects.FDACodes();
                // -1 means no linked code. It stays -1 when the code is blank, too long or not
                // found, and is passed as-is to the save.
                int idmcode = -1, idfcode = -1;

                // pf is replaced by the query result on each pass, so the id and type are set
                // again before every reload. Reloading per row lets a stop requested elsewhere
                // take effect between rows.
                pf.IdProcessingFile = this.IdProcess;
                pf.ProcessType = "UnitsOfMeasure";
                pf = pfbll.SelectProcessingFilesDetail(pf);

                ProcessStatusType status = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                // The break comes before the try, so the current row is neither counted nor
                // written back and stays staged.
                if (status == ProcessStatusType.Stopping || status == ProcessStatusType.Stopped)
                {
                    break;
                }

                try
                {

                    // The row starts valid. Only the four required-field checks and the two
                    // 255-character length checks below can clear this flag.
                    unitmeasure.IsValid = true;

                    // IsNullOrWhiteSpace already covers null and empty, so a blank or spaces-only
                    // code is reported as required.
                    if (string.IsNullOrEmpty(unitmeasure.UMCodeEnglish) || string.IsNullOrWhiteSpace(unitmeasure.UMCodeEnglish))
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.UMCodeEnglish + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                        unitmeasure.IsValid = false;
                    }
                    // A 300-character code fails here. A spaces-only code longer than 255 would
                    // get both the required message and the length message.
                    if (!string.IsNullOrEmpty(unitmeasure.UMCodeEnglish) && unitmeasure.UMCodeEnglish.Length > 255)
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.UMCodeEnglish + ": " + string.Format(Resources.SupplyTrack.LengthMustBe, "255") + "<br>";
                        unitmeasure.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(unitmeasure.UMCodeSpanish) || string.IsNullOrWhiteSpace(unitmeasure.UMCodeSpanish))
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.UMCodeSpanish + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                        unitmeasure.IsValid = false;
                    }
                    if (!string.IsNullOrEmpty(unitmeasure.UMCodeSpanish) && unitmeasure.UMCodeSpanish.Length > 255)
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.UMCodeSpanish + ": " + string.Format(Resources.SupplyTrack.LengthMustBe, "255") + "<br>";
                        unitmeasure.IsValid = false;
                    }

                    if (string.IsNullOrEmpty(unitmeasure.DescriptionEnglish) || string.IsNullOrWhiteSpace(unitmeasure.DescriptionEnglish))
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.DescriptionEnglish + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                        unitmeasure.IsValid = false;
                    }
                    if (string.IsNullOrEmpty(unitmeasure.DescriptionSpanish) || string.IsNullOrWhiteSpace(unitmeasure.DescriptionSpanish))
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.DescriptionSpanish + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                        unitmeasure.IsValid = false;
                    }
                    
                    // UMType is optional. An unknown value such as "X" only appends a message and
                    // leaves IsValid true, so the row is still saved with that type.
                    if (!string.IsNullOrEmpty(unitmeasure.UMType) &&
                        unitmeasure.UMType != "D" && unitmeasure.UMType != "P" && unitmeasure.UMType != "V" && unitmeasure.UMType != "O" &&
                        unitmeasure.UMType != "L" && unitmeasure.UMType != "T" && unitmeasure.UMType != "C" && unitmeasure.UMType != "S" &&
                        unitmeasure.UMType != "F" && unitmeasure.UMType != "CH")
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.UMType + ": " + Resources.SupplyTrack.CodeMustBe + " D, P, V, O, L, T, C, S, F or CH <br>";
                    }
                    // The MX customs and COVE length checks likewise add a message only and do not
                    // block the save.
                    if (!string.IsNullOrEmpty(unitmeasure.MXCustomsCode) && unitmeasure.MXCustomsCode.Length > 50)
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.MXCustomsCode + ": " + string.Format(Resources.SupplyTrack.LengthMustBe, "50") + "<br>";
                    }
                    if (!string.IsNullOrEmpty(unitmeasure.COVECode) && unitmeasure.COVECode.Length > 5)
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.CoveCode + ": " + string.Format(Resources.SupplyTrack.LengthMustBe, "5") + "<br>";
                    }

                    //Customs Code
                    if (!string.IsNullOrEmpty(unitmeasure.USCustomsCode) && unitmeasure.USCustomsCode.Length > 3)
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.USCustomsCode + ": " + string.Format(Resources.SupplyTrack.LengthMustBe, "3") + "<br>";
                    }
                    else if (!string.IsNullOrEmpty(unitmeasure.USCustomsCode))
                    {
                        // Only a non-empty code of at most 3 characters is looked up. A miss logs
                        // ValueNotFound but, like the length failure, keeps the row valid with
                        // idmcode still -1.
                        mcode = mbll.SelectMAINCodeByCode(new Objects.MainCode() { Code = unitmeasure.USCustomsCode});
                        if (mcode == null)
                        {
                            unitmeasure.LogMessage += Resources.SupplyTrack.USCustomsCode + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                        else
                        {
                            idmcode = mcode.IdMainCode;
                        }
                    }

                    //FDAType
                    if (!string.IsNullOrEmpty(unitmeasure.FDACode) && unitmeasure.FDACode.Length > 3)
                    {
                        unitmeasure.LogMessage += Resources.SupplyTrack.FDACode + ": " + string.Format(Resources.SupplyTrack.LengthMustBe, "3") + "<br>";
                    }
                    else if (!string.IsNullOrEmpty(unitmeasure.FDACode))
                    {
                        // The FDA unit follows the same pattern: a found code supplies
                        // IdFDAMeasurementUnit, otherwise idfcode stays -1 and the row remains
                        // valid.
                        fcode = fbll.SelectFDACodeByCode(new Objects.FDACodes() { Code = unitmeasure.FDACode});
                        if (fcode == null)
                        {
                            unitmeasure.LogMessage += Resources.SupplyTrack.FDACode + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                        else
                        {
                            idfcode = fcode.IdFDAMeasurementUnit;
                        }
                    }

                    // Saving depends only on IsValid, so rows that carry warning messages from the
                    // optional fields are still applied.
                    if (unitmeasure.IsValid)
                    {
                        //Let's save
                        Objects.Catalogo cat = new Objects.Catalogo ();
                        cat.Activo = true;
                        cat.IdDominio = 15;
                        // The English code and description go to Name and Description, the Spanish
                        // ones to Nombre and Descripcion, and the culture comes from the current
                        // login.
                        cat.Name = unitmeasure.UMCodeEnglish;
                        cat.Nombre = unitmeasure.UMCodeSpanish;
                        cat.Descripcion = unitmeasure.DescriptionSpanish;
                        cat.Description = unitmeasure.DescriptionEnglish;
                        cat.Culture = lg.Culture;

                        // The unit type and the raw MX and COVE codes pass through unchanged,
                        // alongside the resolved ids or -1.
                        bll.ApplyUnitsOfMeasureDML(cat, unitmeasure.UMType, unitmeasure.MXCustomsCode, unitmeasure.COVECode, idmcode, idfcode);                        
                    }

                }
                catch (Exception ex)
                {
                    // The exception is recorded and its log id is appended to the row's message
                    // with no trailing break. IsValid keeps whatever value it had when the throw
                    // happened.
                    int ide = ErrorLog.Insert(ex);
                    unitmeasure.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + ide;
                }
                finally
                {
                    // Pre-increment, so the first row examined yields 1. This runs for valid,
                    // invalid and failed rows alike, so the count is of rows examined rather than
                    // rows saved.
                    pf.ProcessedRecords = ++this.ProcessedRecords;
                    pfdal.Update(pf);
                    // Stores IsValid and LogMessage back on the staged row before the next fetch.
                    bll.UpdateDataMassLoadingUnitsOfMeasure(unitmeasure);
                    unitmeasure = bll.SelectDataMassLoadingUnitsOfMeasure(new Objects.DataMassLoading_UnitsOfMeasure { IdProcessingFile = this.IdProcess });
                }
            }
            // Queries again after the loop. If a stop broke it while rows remain, the status is
            // left as it was, so Finished is written only when nothing is staged.
            unitmeasure = bll.SelectDataMassLoadingUnitsOfMeasure(new Objects.DataMassLoading_UnitsOfMeasure { IdProcessingFile = this.IdProcess });
            if (unitmeasure == null)
            {
                // The finished code and both UTC timestamps are set together and stored by the
                // status-specific update.
                pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Finished);
                pf.LastModificationDateUTC = DateTime.UtcNow;
                pf.LastStatusChangedUTC = System.DateTime.UtcNow;
                pfdal.UpdateStatusProcess(pf);
            }
        }

        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Settles transfer-proof detail lines, either automatically or against a named sales invoice
    /// line and quantity.
    /// </summary>
    public class TransferProofSettlingProcessFile : AbstractProcessFile
    {
        /// <summary>
        /// Uses the same row-by-row loop as the units loader. Here each validation step depends on
        /// earlier lookups, and the row ends in either an automatic or a manual settle.
        /// </summary>
        public override void Run()
        {
            LoginInfo lg = LoginInfo.CurrentLoginInfo;
            BLL.TransferProofBLL bll = new BLL.TransferProofBLL(lg);
            Objects.ProcessingFiles pf = new Objects.ProcessingFiles();
            BLL.ProcessingFilesBLL pfbll = new BLL.ProcessingFilesBLL(lg);
            DAL.ProcessingFilesDAL pfdal = new DAL.ProcessingFilesDAL();

            Objects.DataMassLoading_TransferProofSettling transfersettling = new Objects.DataMassLoading_TransferProofSettling();
            // transferproof and transferdetail live outside the loop and keep the previous row's
            // objects until replaced. The manual checks that read them run only after this row's
            // folio and item lookups succeeded.
            Objects.TransferProof transferproof = new Objects.TransferProof();
            Objects.TransferProofDetail transferdetail = new Objects.TransferProofDetail();

            IList<Objects.FacturaVenta> invoices = new List<Objects.FacturaVenta>();
            BLL.FacturaVentaBLL fvbll = new BLL.FacturaVentaBLL(lg);

            BLL.FacturaDetalleVentaBLL fdbll = new BLL.FacturaDetalleVentaBLL(lg);
            Objects.FacturaDetalleVenta invoicedetail = new Objects.FacturaDetalleVenta();

            IList<Objects.TransferProofDetail> tpdetails = new List<Objects.TransferProofDetail>();



            transfersettling = bll.SelectDataMassLoadingTransferProofSettling(new DataMassLoading_TransferProofSettling { IdProcessingFile = idProcess });
            while (transfersettling != null)
            {
                // Per-row ids and parsed values are reset to -1 each pass, meaning not resolved.
                // Later steps test these ids rather than the lookup objects.
                int transferpid = -1, transferdid = -1, invoiceid = -1, invdetailid = -1;
                bool automatic = false;
                int item = -1, invoiceitem = -1;
                decimal quantity = -1;

                pf.IdProcessingFile = IdProcess;
                pf.ProcessType = "TransferProofSettling";
                // Reloads the record on every pass so a stop request is seen between rows; the id
                // and type are set first because pf was replaced by the last query.
                pf = pfbll.SelectProcessingFilesDetail(pf);

                ProcessStatusType status = ProcessStatusTool.GetEnum(pf.ProcessStatusType);
                if (status == ProcessStatusType.Stopping || status == ProcessStatusType.Stopped)
                {
                    // As in the units loader, breaking before the try leaves this row uncounted
                    // and unstored.
                    break;
                }

                try
                {
                    transfersettling.IsValid = true;

                    // The folio must name a transfer proof of the logged-in company. Only then is
                    // the item parsed and matched to a detail line of that proof.
                    if (string.IsNullOrEmpty(transfersettling.Folio))
                    {
                        transfersettling.IsValid = false;
                        transfersettling.LogMessage += Resources.SupplyTrack.Folio + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        transferproof = bll.SelectTransferProofbyNumberAndCompany(new Objects.TransferProof() { Number = transfersettling.Folio, IdCompany = lg.IdCompany});
                        if (transferproof == null)
                        {
                            transfersettling.IsValid = false;
                            transfersettling.LogMessage += Resources.SupplyTrack.Folio + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                        }
                        else
                        {
                            transferpid = transferproof.IdTransferProof;

                            if (string.IsNullOrEmpty(transfersettling.Item))
                            {
                                transfersettling.IsValid = false;
                                transfersettling.LogMessage += Resources.SupplyTrack.Item + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else if (!int.TryParse(transfersettling.Item, out item))
                            {
                                // A non-integer item such as "2a" fails TryParse and is reported
                                // as an invalid value.
                                transfersettling.IsValid = false;
                                transfersettling.LogMessage += Resources.SupplyTrack.Item + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                            }
                            else
                            {
                                // The detail is looked up by both the parsed item number and this
                                // proof's id, so the same item number on another proof does not
                                // match.
                                transferdetail = bll.SelectTransferProofDetailByIdAndItem(new Objects.TransferProofDetail() { Item = item, IdTransferProof = transferpid });
                                if (transferdetail == null)
                                {
                                    transfersettling.IsValid = false;
                                    transfersettling.LogMessage += Resources.SupplyTrack.Item + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                                }
                                else
                                {
                                    transferdid = transferdetail.IdTransferProofDetail;
                                }
                            }
                        }
                    }

                    //automatic
                    if (string.IsNullOrEmpty(transfersettling.Automatic))
                    {
                        // The Automatic flag is checked even when the folio failed, so one pass
                        // reports every problem with the row.
                        transfersettling.IsValid = false;
                        transfersettling.LogMessage += Resources.SupplyTrack.AutomaticSettling + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                    }
                    else
                    {
                        // The upper-casing is written back to the row, so a lowercase "s" is
                        // accepted and stored as "S". S selects automatic settling and N selects
                        // manual.
                        transfersettling.Automatic = transfersettling.Automatic.ToUpper();

                        if (transfersettling.Automatic != "S" && transfersettling.Automatic != "N")
                        {
                            transfersettling.IsValid = false;
                            transfersettling.LogMessage += Resources.SupplyTrack.AutomaticSettling + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                        }
                        else
                        {
                            automatic = transfersettling.Automatic == "S" ? true : false;
                        }
                    }

                    // The manual-mode checks run only if the folio, item and flag all passed,
                    // which guarantees that transferproof and transferdetail belong to this row.
                    if (transfersettling.IsValid)
                    {
                        if (!automatic)
                        {
                            //invoice
                            if (string.IsNullOrEmpty(transfersettling.InvoiceNumber))
                            {
                                transfersettling.IsValid = false;
                                transfersettling.LogMessage += Resources.SupplyTrack.InvoiceNumber + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else
                            {
                                // The invoice number must match exactly one sales invoice of the
                                // company. Zero matches and several matches are both rejected.
                                invoices = fvbll.SalesInvoiceAlreadyExists(new Objects.FacturaVenta() { NumeroFactura = transfersettling.InvoiceNumber, IdCompania = lg.IdCompany });
                                if (invoices.Count == 0)
                                {
                                    transfersettling.IsValid = false;
                                    transfersettling.LogMessage += Resources.SupplyTrack.Invoice + ": " + Resources.SupplyTrack.ValueNotFound + "<br>";
                                }
                                else if (invoices.Count > 1)
                                {
                                    transfersettling.IsValid = false;
                                    transfersettling.LogMessage += string.Format(Resources.SupplyTrack.FoundInvoiceMoreOne, transfersettling.InvoiceNumber) + "<br>";
                                }
                                else
                                {
                                    // The three invoice checks are independent, so one row may log
                                    // all of them. invoiceid is still taken even when they fail.
                                    if (invoices[0].IndicadorEstado == "C")
                                    {
                                        transfersettling.IsValid = false;
                                        transfersettling.LogMessage += Resources.SupplyTrack.InvoiceCanceled + "<br>";
                                    }
                                    if(invoices[0].idPayer != transferproof.IdCustomer)
                                    {
                                        transfersettling.IsValid = false;
                                        transfersettling.LogMessage += Resources.SupplyTrack.InvoiceNotSameClientCTM + "<br>";
                                    }
                                    // An invoice dated after the proof's period end date is
                                    // rejected.
                                    if (invoices[0].FechaFactura > transferproof.PeriodEndDate)
                                    {
                                        transfersettling.IsValid = false;
                                        transfersettling.LogMessage += Resources.SupplyTrack.InvoiceDataLongerThanCTM + "<br>";
                                    }
                                    invoiceid = invoices[0].IdFactura;
                                }        
                            }

                            if (string.IsNullOrEmpty(transfersettling.ReferenceNumber))
                            {                                
                                // Empty reference and order numbers are turned into null before
                                // they are used in the invoice-line lookup.
                                transfersettling.ReferenceNumber = null;
                            }
                            if (string.IsNullOrEmpty(transfersettling.OrderNumber))
                            {                                
                                transfersettling.OrderNumber = null;
                            }

                            //InvoiceItem
                            if (string.IsNullOrEmpty(transfersettling.InvoiceItem))
                            {
                                transfersettling.IsValid = false;
                                transfersettling.LogMessage += Resources.SupplyTrack.InvoiceItem + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else if (!int.TryParse(transfersettling.InvoiceItem, out invoiceitem))
                            {
                                transfersettling.IsValid = false;
                                transfersettling.LogMessage += Resources.SupplyTrack.InvoiceItem + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                            }
                            else
                            {
                                // This lookup runs whether or not the invoice step passed, in
                                // which case IdFactura is -1.
                                invoicedetail = fdbll.SelectObjectFacturaDetalleVentaByItemData(new Objects.FacturaDetalleVenta() 
                                { 
                                    IdFactura = invoiceid, 
                                    Item = invoiceitem , 
                                    ReferenceNumber = transfersettling.ReferenceNumber , 
                                    NumeroOrden = transfersettling.OrderNumber
                                });
                                if (invoicedetail == null)
                                {
                                    transfersettling.IsValid = false;
                                    transfersettling.LogMessage += Resources.SupplyTrack.InvoiceItem + ": "  + Resources.SupplyTrack.ValueNotFound + "<br>";
                                }
                                else
                                {
                                    // A line with BlockCTM set cannot be used for settling, and
                                    // that is reported alongside any part mismatch.
                                    if (invoicedetail.BlockCTM)
                                    {
                                        transfersettling.IsValid = false;
                                        transfersettling.LogMessage += Resources.SupplyTrack.WarningBlockCTM+ "<br>";
                                    }
                                    // The invoice line must be for the same part as the
                                    // transfer-proof line.
                                    if (transferdetail.IdPart != invoicedetail.IdParte)
                                    {
                                        transfersettling.IsValid = false;
                                        transfersettling.LogMessage += Resources.SupplyTrack.ModelDetailInvoiceNotMatchCTM + "<br>";
                                    }
                                }

                                if (transfersettling.IsValid)
                                {
                                    // invdetailid is set only when every check so far has passed.
                                    // Otherwise it stays -1 and the availability checks below are
                                    // skipped.
                                    invdetailid = invoicedetail.IdDetalleFactura;
                                }
                            }

                            //quantity
                            if (string.IsNullOrEmpty(transfersettling.Quantity))
                            {
                                transfersettling.IsValid = false;
                                transfersettling.LogMessage += Resources.SupplyTrack.Quantity + ": " + Resources.SupplyTrack.RequiredField + "<br>";
                            }
                            else if (!decimal.TryParse(transfersettling.Quantity, out quantity))
                            {
                                transfersettling.IsValid = false;
                                transfersettling.LogMessage += Resources.SupplyTrack.Quantity + ": " + Resources.SupplyTrack.FileNameInvalidValue + "<br>";
                            }
                            else
                            {
                                //validate available quantity in ctm and invoice
                                if(invdetailid > 0)
                                {
                                    // Example: with 10 units open on the proof line and 8 on the
                                    // invoice line, a quantity of 9 fails only the invoice check,
                                    // and 12 fails both.
                                    if (quantity > bll.SelectCantidadDisponibleDetalleCTM(transferdid))
                                    {
                                        transfersettling.IsValid = false;
                                        transfersettling.LogMessage += Resources.SupplyTrack.QuantityErrorAvailableCTM + "<br>";
                                    }
                                    if (quantity > bll.SelectCantidadDisponibleDetalleFactura(invdetailid))
                                    {
                                        transfersettling.IsValid = false;
                                        transfersettling.LogMessage += Resources.SupplyTrack.QuantityErrorAvailableDF + "<br>";
                                    }
                                }                                
                            }
                        }
                    }

                    // Reached with IsValid true either in automatic mode straight after the flag
                    // checks, or in manual mode after all the invoice and quantity checks.
                    if (transfersettling.IsValid)
                    {
                        if (automatic) //if true , find invoices and settle
                        {
                            // Automatic settling is handed to SettleDetailMsg, and each returned
                            // detail adds a message with its reference document and quantity. An
                            // empty result only adds a message and the row stays valid.
                            tpdetails = bll.SettleDetailMsg(transferdid);
                            if (tpdetails.Count > 0)
                            {
                                foreach (var detail in tpdetails)
                                    transfersettling.LogMessage += string.Format(Resources.SupplyTrack.CTMSettled, detail.ReferenceDocument, detail.Quantity) + "<br>";
                            }
                            else
                            {
                                transfersettling.LogMessage += Resources.SupplyTrack.NotValidInvoicesForTransferProof + "<br>";
                            }
                        }
                        else
                        {
                            // Manual mode records one settlement linking the proof line, the
                            // invoice line and the parsed quantity.
                            bll.InsertTransferProofSettling(new Objects.TransferProofSettling
                            {
                                IdTransferProofDetail = transferdid,
                                IdInvoiceDetail = invdetailid,
                                SettledQuantity = quantity
                            });
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Unlike the units loader, an exception here also marks the row invalid, so
                    // the stored row shows it failed.
                    int ide = ErrorLog.Insert(ex);
                    transfersettling.LogMessage += Resources.Errors.AnErrorOccurredWithTheId + ide;
                    transfersettling.IsValid = false;
                }
                finally
                {
                    // Counts every row examined, including invalid and failed ones, and saves the
                    // count before the row itself is stored.
                    pf.ProcessedRecords = ++this.ProcessedRecords;
                    pfdal.Update(pf);
                    bll.UpdateDataMassLoadingTransferProofSettling(transfersettling);
                    transfersettling = bll.SelectDataMassLoadingTransferProofSettling(new DataMassLoading_TransferProofSettling { IdProcessingFile = idProcess });
                }
            }
            // Checks again after the loop. Finished is written only if no staged row is returned,
            // so a stopped run with rows left keeps its status.
            transfersettling = bll.SelectDataMassLoadingTransferProofSettling(new DataMassLoading_TransferProofSettling { IdProcessingFile = idProcess });
            if (transfersettling == null)
            {
                pf.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.Finished);
                pf.LastModificationDateUTC = DateTime.UtcNow;
                pf.LastStatusChangedUTC = System.DateTime.UtcNow;
                pfdal.UpdateStatusProcess(pf);
            }
        }

        public override AbstractProcessFile GetObjectoFromRow()
        {
            throw new NotImplementedException();
        }
    }
}
