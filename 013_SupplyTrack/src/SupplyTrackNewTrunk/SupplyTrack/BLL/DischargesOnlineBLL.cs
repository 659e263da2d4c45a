/*
 * Undoes the discharge of an outgoing invoice and offers queries over discharge results.
 * RollbackDischarge drives the work inside one mapper transaction. It fetches the invoice's
 * discharge result rows and checks each row's quantities. For each row it updates the input stock
 * detail's current quantity, shifts later result rows by the same amount and marks the row rolled
 * back. It then marks the invoice's not-discharged results rolled back, flags the invoice as not
 * discharged and nulls its detail quantities before committing. Most helpers bind a new
 * DischargesOnlineDAL to the shared mapper, and any failure rolls back and rethrows.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    public class DischargesOnlineBLL : GenericBLL<DischargesOnline, DischargesOnlineDAL, object, DischargesOnline>
    {
       public DischargesOnlineBLL(LoginInfo li)
            : base(li)
        {
        }

       /// <summary>
       /// Writes the Discharged flag for one invoice by sending the DAL a Factura that carries only
       /// IdFactura and Discharged.
       /// </summary>
       private void updateInvoiceDischarge(int IdInvoice,Boolean Discharged)
       {
           DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
           dAoBJ.Map = mapper;
           Factura objFactura = new Factura();
           objFactura.IdFactura = IdInvoice;
           objFactura.Discharged = Discharged;
           dAoBJ.updateInvoiceDischarge(objFactura);
       }
       public void UpdateDischargesNotDischargesWithoutExportForm(int IdPedimento)
       {
           DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
           dAoBJ.Map = mapper;
           try
           {
               // Update discharges and not discharges
               dAoBJ.UpdateDischargesWithoutExportForm(IdPedimento);
               // Runs after the discharged update for the same pedimento; both calls share the
               // mapper, but no transaction is begun here.
               dAoBJ.UpdateNotDischargesWithoutExportForm(IdPedimento);
           }
           catch (Exception ex)
           {
               if (mapper.IsSessionStarted)
                   mapper.RollBackTransaction();

               throw ex;
           }
       }
       /// <summary>
       /// Returns true only when the DAL reports the type string exactly "IM"; any other string,
       /// including null, gives false.
       /// </summary>
       public bool IsIMMEX(int IdEntidad)
       {
           EntidadFinder objEntidadFinder = new EntidadFinder();
           objEntidadFinder.IdEntidad = IdEntidad;
           string Type = IsIMMEX(objEntidadFinder);
           if (Type == "IM")
               return true;
           else
               return false;
       }
        public void RollbackDischarge(Factura Invoice)
        {
            try
            {
                mapper.BeginTransaction();
                // Fetches the discharge result rows recorded against this outgoing invoice; the
                // loop processes them in the order the DAL returns them.
                IList<ResultDischarge> results = SearchResultDischargesByInvoiceOut(Invoice.IdFactura);

                foreach (ResultDischarge result in results)
                {
                    DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
                    dAoBJ.VerifyDetails(result.IdRow);
                    // Restante is the quantity this row consumed from the input detail, and it
                    // must equal required plus scrap plus waste. For example, previous 100 and
                    // current 60 give 40, and required 30 + scrap 6 + waste 4 = 40, so the row is
                    // rolled back; a sum of 39 would throw CorruptedQuantities and roll back the
                    // whole transaction.
                    decimal Restante = result.PreviousQuantity - result.CurrentQuantity;
                    decimal Dif = result.RequiredQty + result.ScrapQty + result.WasteQty;
                    if (Restante == Dif)
                    {
                        DischargeEngineDAL objDischargeEngineDAL = new DischargeEngineDAL();
                        // Sends Restante as the CurrentQuantity of the input customs form detail
                        // named by the row, cast to double for DStockInput.
                        objDischargeEngineDAL.UpdateStockInputCurrentQuantity(
                            new Objects.Discharge.DStockInput
                            {
                                IdPedimentoDetail = result.IdInputCustomsFormDetail,
                                CurrentQuantity = (double)Restante
                            });
                       
                        // Each later row returned for this input gets both quantities raised by
                        // Restante and is saved by IdRow. With Restante 40, a row at previous 60
                        // and current 20 becomes 100 and 60, so previous minus current stays
                        // unchanged.
                        IList<ResultDischarge> otherResults = SearchResultDischargesAfterDetailIn(result);
                        foreach (ResultDischarge otherResult in otherResults)
                        {
                            otherResult.CurrentQuantity += Restante;
                            otherResult.PreviousQuantity += Restante;
                            updateCurrentQtyByIdRow(otherResult);
                        }
                        // Marks the row itself rolled back only after the stock and the later rows
                        // have been adjusted.
                        updateRollbackedResultDischargeByIdRow(result.IdRow);
                    }
                    else
                    {
                        // A mismatch aborts the whole rollback; the catch undoes every change
                        // already made for earlier rows.
                        throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.CorruptedQuantities);
                    }
                }
                // Invoice-level cleanup runs only after every result row has passed the quantity
                // check.
                UpdateRollbackedResultNoDischargeByInvoiceOut(Invoice);
                updateInvoiceDischarge(Invoice.IdFactura, false);
                RollBackInvoiceDetailQuantityNULL(Invoice.IdFactura);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Helpers such as RollBackInvoiceDetailQuantityNULL roll back before rethrowing,
                // which is why this rollback is guarded by the same session check.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        private void RollBackInvoiceDetailQuantityNULL(int idFactura)
        {
            FacturaDAL dAoBJ = new FacturaDAL();
            dAoBJ.Map = mapper;
            try
            {
                dAoBJ.RollBackInvoiceDetailQuantityNULL(idFactura);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Loads the invoice's not-discharged result rows and marks each one rolled back, with one
        /// DAL call per row.
        /// </summary>
        private void UpdateRollbackedResultNoDischargeByInvoiceOut(Factura Invoice)
        {
            ResultNotDischargeFinder Finder = new ResultNotDischargeFinder();
            Finder.IdInvoice = Invoice.IdFactura;
            IList<ResultNotDischarge> Results = selectResultNotDischargeByInvoice(Finder);
            foreach (ResultNotDischarge Result in Results)
            {
                UpdateRollbackedResultNoDischargeByIdRow(Result);
            }
        }

        public IList<ResultDischargeView> SelectResultDischargeView(ResultDischargeFinder param)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            try
            {
                return dAoBJ.SelectResultDischargeView(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public IList<ResultNotDischargeView> SelectResultNotDischargeView(ResultNotDischargeFinder param)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            try
            {
                 return dAoBJ.SelectResultNotDischargeView(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
        #region Discharge Rollback DAOBJ Calls
        /// <summary>
        /// Wraps the invoice id in a ResultDischargeFinder's IDInvoiceOut field for the DAL search.
        /// </summary>
        private IList<ResultDischarge> SearchResultDischargesByInvoiceOut(int IdInvoice)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            ResultDischargeFinder Finder = new ResultDischargeFinder();
            Finder.IDInvoiceOut = IdInvoice;
            return dAoBJ.SearchResultDischargesByInvoiceOut(Finder);
        }

        /// <summary>
        /// Function to Search Results Discharges After the selected detail discharged 
        /// </summary>
        /// <param name="Finder">ResultDischarge Model</param>
        /// <returns> Result Disharge DataTable</returns>
        private IList<ResultDischarge> SearchResultDischargesAfterDetailIn(ResultDischarge Finder)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            return dAoBJ.SearchResultDischargesAfterDetailIn(Finder);
        }

        /// <summary>
        /// Update Current Quantity Column by IdRow Finder
        /// </summary>
        /// <param name="Param">ResultDischarge Finder</param>
        private void updateCurrentQtyByIdRow(ResultDischarge Param)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            dAoBJ.updateCurrentQtyByIdRow(Param);
        }
        /// <summary>
        /// Remove Values of Invoice Discharge, &amp; Change status to "Undischarged"
        /// </summary>
        /// <param name="IdRow">IdRow</param>
        private void updateRollbackedResultDischargeByIdRow(int IdRow)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            dAoBJ.updateRollbackedResultDischargeByIdRow(IdRow);
        }

        private IList<ResultNotDischarge> selectResultNotDischargeByInvoice(ResultNotDischargeFinder Finder)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            return dAoBJ.selectResultNotDischargeByInvoice(Finder);
        }

        private void UpdateRollbackedResultNoDischargeByIdRow(ResultNotDischarge Param)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            dAoBJ.UpdateRollbackedResultNoDischargeByIdRow(Param);
        }
        #endregion

        /// <summary>
        /// Returns the scenario id the DAL selects for the company, or null when it yields none;
        /// unlike most methods here, it has no rollback handling.
        /// </summary>
        public int? selectIdScenarioForDischarge(int IdCompany)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            StockInvoiceDetailFinder Finder = new StockInvoiceDetailFinder();
            Finder.IdCompany = IdCompany;
            return dAoBJ.selectIdScenarioForDischarge(Finder);
        }
        public IList<Factura> selectSalesInvoiceDischarged(FacturaFinder Finder)
        {
            DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
            dAoBJ.Map = mapper;
            try
            {
                return dAoBJ.selectSalesInvoiceDischarged(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
       /// <summary>
       /// Private overload that returns the raw type string used by the public IsIMMEX(int).
       /// </summary>
       private string IsIMMEX(EntidadFinder Finder)
       {
           DischargesOnlineDAL dAoBJ = new DischargesOnlineDAL();
           return dAoBJ.IsIMMEX(Finder);
       }
    }
}
