/*
 * Manual discharge reconciliation and the undoing of discharge results, sitting between callers
 * and DischargeManualDAL, DischargesOnlineDAL and FacturaDAL. The search and select methods pass
 * straight through to a DAL. The two rollback methods open a transaction on the inherited mapper
 * and then call small private helpers that each run one statement. Most helpers build a fresh DAL
 * and give it that mapper; the rest use the dal field, which gets the same mapper in the
 * constructor. ManualRollback undoes a batch of positive results in three passes: it shifts
 * quantities on later results, reverses the invoices, then optionally deletes rows.
 * StockOutputRollback undoes a single output and commits only if every step finished.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL.JavascriptArrays;
using SupplyTrack.Shared.PhraseManager;
using IBatisNet.DataMapper;
using System.Collections;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Objects.LayOut;
using ECCNLibrary;

namespace SupplyTrack.BLL
{
    public class DischargeManualBLL : GenericBLL<DischargeManualResult, DischargeManualDAL, int, DischargeManualFinder>
    {
        /// <summary>
        /// Shared DAL that the constructor wires to the inherited mapper. The public wrappers at
        /// the end of the file and UpdateStockOutput use it, so their statements go through the
        /// same mapper as the transactional rollbacks.
        /// </summary>
        private readonly DischargeManualDAL dal;

        public DischargeManualBLL(Objects.LoginInfo loginInfo)
            : base(loginInfo)
        {
            dal = new DischargeManualDAL();
            dal.Map = mapper;
        }

        /// <summary>
        /// Pass-through query: like the other wrappers up to the rollback region, it creates its
        /// own DischargeManualDAL and does not assign Map, unlike the private rollback helpers
        /// further down.
        /// </summary>
        public IList<DischargeManualResult> SelectManualReconciliationByRegimeChangeAndRegularizationSearchResults(DischargeManualFinder finder)
        {
            return new DischargeManualDAL().SelectManualReconciliationByRegimeChangeAndRegularizationSearchResults(finder);
        }
        public DischargeManualPedimento SelectPedimentoCRRWithDetails(DischargeManualResult finder)
        {
            return new DischargeManualDAL().SelectPedimentoCRRWithDetails(finder);
        }
        public IList<DischargeManualInput> SearchUnloadMaterial(int idDetallePedimento)
        {
            return new DischargeManualDAL().SearchUnloadMaterial(idDetallePedimento);
        }
        public IList<DischargeManualInput> SearchRawMaterial(int idDetallePedimento)
        {
            return new DischargeManualDAL().SearchRawMaterial(idDetallePedimento);
        }
        public IList<DischargeManualInput> SearchWasteMaterial(int idDetallePedimento)
        {
            return new DischargeManualDAL().SearchWasteMaterial(idDetallePedimento);
        }

        public IList<DischargeManualResult> SelectManualReconciliationByReturnSearchResults(DischargeManualFinder finder)
        {
            return new DischargeManualDAL().SelectManualReconciliationByReturnSearchResults(finder);
        }

        public IList<DischargeManualInput> SearchRawMaterialByReturns(int idDetallePedimento)
        {
            return new DischargeManualDAL().SearchRawMaterialByReturns(idDetallePedimento);
        }

        public IList<DischargeManualInput> SearchWasteMaterialByReturns(int idDetallePedimento)
        {
            return new DischargeManualDAL().SearchWasteMaterialByReturns(idDetallePedimento);
        }

        #region Rollback Manual
        public IList<ResultDischarge> SelectResultDischarge(ResultDischargeFinder objResultDischargeFinder)
        {
            return new DischargeManualDAL().SelectResultDischarge(objResultDischargeFinder);
        }

        public IList<ResultNotDischarge> SelectResultNotDischarge(ResultNotDischargeFinder objResultNotDischargeFinder)
        {
            return new DischargeManualDAL().SelectResultNotDischarge(objResultNotDischargeFinder);
        }

        public IList<ResultDischarge> SelectResultDischargeDestruction(ResultDischargeFinder objResultDischargeFinder)
        {
            return new DischargeManualDAL().SelectResultDischargeDestruction(objResultDischargeFinder);
        }

        /// <summary>
        /// Destruction rollbacks delegate to the DAL in a single call and open no transaction here.
        /// </summary>
        public void UpdateRollbackDischargeByDestruction(ResultDischargeFinder finder)
        {
            new DischargeManualDAL().UpdateRollbackDischargeByDestruction(finder);
        }
        
        public void UpdateRollbackNoDischargeByDestruction(ResultNotDischargeFinder IdDestruction)
        {
            new DischargeManualDAL().UpdateRollbackNoDischargeByDestruction(IdDestruction);
        }

        /// <summary>
        /// Undoes a batch of positive discharge results as one transaction. With
        /// KeepRecordsRelation false it also resets each result's stock input and, at the end,
        /// physically deletes the result rows; with true both are left in place. Any failure rolls
        /// back the whole batch.
        /// </summary>
        public void ManualRollback(IList<ResultDischarge> objResultDischarge, bool KeepRecordsRelation)
        {
            // perform positive rollbacked results
            try
            {
                mapper.BeginTransaction();
                DischargeEngineDAL objDischargeEngineDAL = new DischargeEngineDAL();
                foreach ( ResultDischarge refResultDischarge in objResultDischarge)
                {
                    ResultDischarge item = refResultDischarge;
                    
                    DischargesOnlineDAL dodaldetail = new DischargesOnlineDAL();
                    dodaldetail.VerifyDetails(item.IdRow);

                    // calculate rollbacked difference
                    decimal diff = (item.PreviousQuantity - item.CurrentQuantity);

                    // update realted prepedimento detail and the fact detail in order to previous state before this iteration
                    if (!KeepRecordsRelation)
                    {
                        // The stock input behind this result is reset only when relations are not
                        // kept; with KeepRecordsRelation true the input quantities stay as they
                        // are.
                        objDischargeEngineDAL.UpdateStockInputCurrentQuantitySame(item.IdInputCustomsFormDetail);
                    }
                    // update result with current quantity += diff and previous quantity += diff

                    // obtain all result discharges that must be updated
                    IList<ResultDischarge> listToUpdate = this.SearchResultDischargesAfterDetailInEqual(item);

                    // Each returned result is shifted by diff (PreviousQuantity minus
                    // CurrentQuantity of the item) on both quantities. With the item at 100/60,
                    // diff is 40, so a returned row at 60/20 becomes 100/60. An empty list shifts
                    // nothing.
                    foreach (ResultDischarge toUpdate in listToUpdate)
                    {
                        toUpdate.CurrentQuantity += diff;
                        toUpdate.PreviousQuantity += diff;

                        this.updateCurrentQtyByIdRow(toUpdate);
                    }

                    // The item is flagged rolled back only after the rows returned for it were
                    // shifted, inside the same transaction.
                    this.updateRollbackedResultDischargeByIdRow(item.IdRow);
                } 

                // This second pass runs once per result, so several results carrying the same
                // IdOutputInvoiceDetail repeat all three invoice updates for that value.
                foreach ( ResultDischarge temp in objResultDischarge)
                {
                    ResultDischarge item = temp;
                    // update rollbacked negative results

                    Factura invoice = new Factura();
                    invoice.IdFactura = item.IdOutputInvoiceDetail;
                    this.UpdateRollbackedResultNoDischargeByInvoiceOut(invoice);

                    // update invocie rollback
                    this.updateInvoiceDischarge(invoice.IdFactura, false);

                    // rollback invoice detail quantity to null
                    this.RollBackInvoiceDetailQuantityNULL(invoice.IdFactura);
                }

                // begin permanent delete
                if (!KeepRecordsRelation)
                {
                    // Deletes come last, after both earlier passes have read and updated these
                    // rows by IdRow.
                    for (int i = 0; i < objResultDischarge.Count; i++)
                    {
                        this.PhysicalDelete(objResultDischarge[i].IdRow);
                    }
                }

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back only when a session is open; the exception is rethrown either way.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Revierte la salida de inventario indicada, ya sea un resultado positivo o negativo de las descargas
        /// </summary>
        /// <param name="output"></param>
        /// <param name="BlockRowsManualRollbacked"></param>
        public void StockOutputRollback(EngineStockOutputClass output, bool BlockRowsManualRollbacked)
        {
            // r becomes true only after every step succeeded. The finally block commits when it is
            // true and rolls back otherwise, so any exception, including the one raised for a
            // missing IdInvoiceDetail, undoes all work.
            bool r = false;

            // This local instance hides the dal field within this method and serves only the
            // result lookup.
            DischargeManualDAL dal = new DischargeManualDAL();
            try
            {
                mapper.BeginTransaction();
                if (!output.IdInvoiceDetail.HasValue)
                {
                    // An output without IdInvoiceDetail is rejected before any change, so r stays
                    // false and the transaction is rolled back.
                    throw new Exception();
                }

                // OutputType is compared as an exact string. A value other than ResultPositive or
                // ResultNegative changes nothing, yet still sets r and commits.
                if (output.OutputType == "ResultPositive")
                {
                    ResultDischarge tem = dal.SelectResultDischargeObject(output.IdRow);
                    DischargeManualInput input = this.SelectInputByPedimentoDetail(tem.IdInputCustomsFormDetail);
                    DischargeManualInput input_invoice_detail = this.SelectInputByInvoiceDetail(tem.IdInputInvoiceDetail);
                    if (tem.IdMaterialStructure.HasValue)
                    {
                        double total_qty = tem.TotalQty;
                        // TotalQty is added back to the pedimento-detail input without passing
                        // InitialQuantity. With 30 available and an initial 100, a total of 50
                        // gives 80, while a total of 80 would give 110 and is capped at 100.
                        if (input.CantidadDisponible + total_qty <= input.InitialQuantity)
                            input.CantidadDisponible += total_qty;
                        else
                            input.CantidadDisponible = input.InitialQuantity;

                        // The invoice-detail input gets the same capped restore, independently of
                        // the first.
                        if (input_invoice_detail.CantidadDisponible + total_qty <= input_invoice_detail.InitialQuantity)
                            input_invoice_detail.CantidadDisponible += total_qty;
                        else
                            input_invoice_detail.CantidadDisponible = input_invoice_detail.InitialQuantity;
                    }
                    else
                    {
                        // This applies the same capped restores as the branch above, for a result
                        // without a material structure.
                        double total_qty = tem.TotalQty;
                        if (input.CantidadDisponible + total_qty <= input.InitialQuantity)
                            input.CantidadDisponible += total_qty;
                        else
                            input.CantidadDisponible = input.InitialQuantity;

                        if (input_invoice_detail.CantidadDisponible + total_qty <= input_invoice_detail.InitialQuantity)
                            input_invoice_detail.CantidadDisponible += total_qty;
                        else
                            input_invoice_detail.CantidadDisponible = input_invoice_detail.InitialQuantity;
                    }

                    // Both inputs are written back before the result is disabled, all within the
                    // mapper transaction.
                    this.UpdateStockInputDetallePrepedimento(input);
                    this.UpdateStockInputInvoiceDetail(input_invoice_detail);

                    this.disable_positive_result(tem);

                    // The output is reset to fully available and saved through the dal field.
                    output.AvailableQuantity = output.InitialQuantity;
                    this.UpdateStockOutput(output);
                }
                else if (output.OutputType == "ResultNegative")
                {
                    ResultNotDischarge resultNo = new ResultNotDischarge();
                    // Only IdRow and the Rollbacked flag are set on this object before it goes to
                    // UpdateResultNotDischarge.
                    resultNo.IdRow = output.IdRow;

                    this.disable_negative_result(resultNo);
                }

                r = true;
            }
            catch
            {
                // Rethrows unchanged; the finally block still decides between commit and rollback.
                throw;
            }
            finally
            {
                if (r)
                {
                    mapper.CommitTransaction();
                }
                else
                {
                    mapper.RollBackTransaction();
                }
            }
        }

        /// <summary>
        /// Multiplies total_qty by the conversion factor from IdSourceUnit to IdTargetUnit for
        /// IdPart; a factor of 2.5 and a quantity of 4 give 10. When no factor is found the result
        /// is 0, not total_qty.
        /// </summary>
        double ToUnit(double total_qty, int IdSourceUnit, int IdTargetUnit, int IdPart)
        {
            ConversionesUnidadesMedidaBLL blo = new ConversionesUnidadesMedidaBLL(li);
            double? factor = blo.GetConversionFactor_Main(1, IdSourceUnit, IdTargetUnit, IdPart, -1);
            double RES = 0;

            if (factor.HasValue)
            {
                RES = factor.Value * total_qty;
            }

            return RES;
        }

        void UpdateStockOutput(EngineStockOutputClass output)
        {
            dal.DMUpdateStockOutputCurrentQuantity(output);
        }

        /// <summary>
        /// Marks a negative result rolled back by setting the flag and saving it through the dal
        /// field; nothing is deleted.
        /// </summary>
        void disable_negative_result(ResultNotDischarge resultNo)
        {
            resultNo.Rollbacked = true;
            UpdateResultNotDischarge(resultNo);
        }

        /// <summary>
        /// Helpers of this shape build a new DAL and assign the mapper, so the statement runs on
        /// the mapper where the calling rollback method began its transaction.
        /// </summary>
        void UpdateStockInputInvoiceDetail(DischargeManualInput input_invoice_detail)
        {
            DischargeManualDAL dal = new DischargeManualDAL();
            dal.Map = mapper;

            dal.UpdateStockInputInvoiceDetail(input_invoice_detail);
        }

        DischargeManualInput SelectInputByInvoiceDetail(int IdInvoiceDetail)
        {
            DischargeManualDAL dal = new DischargeManualDAL();
            dal.Map = mapper;

            return dal.SelectInputByInvoiceDetail(IdInvoiceDetail);
        }

        void UpdateStockInputDetallePrepedimento(DischargeManualInput input)
        {
            DischargeManualDAL dal = new DischargeManualDAL();
            dal.Map = mapper;
          
            dal.UpdateStockInputDetallePrepedimento(input);
            
        }

        DischargeManualInput SelectInputByPedimentoDetail(int IdDetallePedimento)
        {
            DischargeManualDAL dal = new DischargeManualDAL();
            dal.Map = mapper;

            return dal.SelectInputByPedimentoDetail(IdDetallePedimento);
        }

        /// <summary>
        /// Rolling back a positive result raises every result listed after it for the same
        /// pedimento-detail input by its TotalQty. For the list A, T, B, C with T as target and
        /// TotalQty 5, B and C each gain 5 on both quantities and A is untouched. If T is not in
        /// the list, nothing is shifted but T is still flagged.
        /// </summary>
        void disable_positive_result(ResultDischarge target)
        {
            // get input finder by sale
            IList<ResultDischarge> resultsForward = this.GetPositiveResultsByInputPedimentoDetail(target.IdInputCustomsFormDetail);
            // Casting a double to decimal throws OverflowException for values outside the decimal
            // range, which aborts the rollback.
            decimal DifferenceToAdd = (decimal)target.TotalQty;
            bool passed = false;

            // move positive results foward
            foreach (ResultDischarge item in resultsForward)
            {
                // The list order returned by the DAL decides which results count as after the
                // target.
                if (passed)
                {
                    item.PreviousQuantity += DifferenceToAdd;
                    item.CurrentQuantity += DifferenceToAdd;
                    this.UpdatePositiveResult(item);
                }
                else
                {
                    if (item.IdRow == target.IdRow)
                    {
                        passed = true;
                    }
                }
            }

            // update current rollbacked
            target.Rollbacked = true;
            this.UpdateResultDischarge(target);
        }

        void UpdatePositiveResult(ResultDischarge result)
        {
            DischargeManualDAL dal = new DischargeManualDAL();
            dal.Map = mapper;
          
            dal.UpdatePositiveResult(result);
            
        }

        IList<ResultDischarge> GetPositiveResultsByInputPedimentoDetail(int IdDetallePrepedimento)
        {
            DischargeManualDAL dal = new DischargeManualDAL();
            dal.Map = mapper;

            return dal.SelectPositiveResultsByPedimentoDetailInput(IdDetallePrepedimento);
            
        }

        /// <summary>
        /// This lookup and the next both filter by output invoice detail and leave out results
        /// already flagged rolled back.
        /// </summary>
        IList<ResultNotDischarge> GetNegativeResultsByOutputInvoiceDetail(int IdInvoiceDetail)
        {
            ResultNotDischargeFinder finder = new ResultNotDischargeFinder();
            finder.IdInvoiceDetail = IdInvoiceDetail;
            finder.Rollbacked = false;

            IList<ResultNotDischarge> lst = this.SelectResultNotDischargeGeneric(finder);
                        
            return lst;
        }

        IList<ResultDischarge> GetPositiveResultsByOutputInvoiceDetail(int IdInvoiceDetail)
        {
            // A ResultDischarge instance serves as the filter object for the generic select.
            ResultDischarge finder = new ResultDischarge();
            finder.IdOutputInvoiceDetail = IdInvoiceDetail;
            finder.Rollbacked = false;
            
            IList<ResultDischarge> lst = this.SelectResultDischargeGeneric(finder);

            return lst;
        }
        
        IList<ResultDischarge> SearchResultDischargesAfterDetailInEqual(ResultDischarge Finder)
        {
            DischargesOnlineDAL dodaldetail = new DischargesOnlineDAL();
            dodaldetail.Map = mapper;
            return dodaldetail.SearchResultDischargesAfterDetailInEqual(Finder);
        }

        void updateCurrentQtyByIdRow(ResultDischarge Param)
        {
            DischargesOnlineDAL dodaldetail = new DischargesOnlineDAL();
            dodaldetail.Map = mapper;
            dodaldetail.updateCurrentQtyByIdRow(Param);
        }

        /// <summary>
        /// Flags each negative result found for the invoice as rolled back, one update per row; an
        /// empty list changes nothing.
        /// </summary>
        void UpdateRollbackedResultNoDischargeByInvoiceOut(Factura Invoice)
        {
            ResultNotDischargeFinder resnodfinder = new ResultNotDischargeFinder();
            resnodfinder.IdInvoice = Invoice.IdFactura;
            IList<ResultNotDischarge> lstnodat = this.selectResultNotDischargeByInvoice(resnodfinder);

            foreach (ResultNotDischarge nodat in lstnodat)
            {
                this.UpdateRollbackedResultNoDischargeByIdRow(nodat);
            }
           

        }

        void UpdateRollbackedResultNoDischargeByIdRow(ResultNotDischarge Param)
        {
            DischargesOnlineDAL dodaldetail = new DischargesOnlineDAL();
            dodaldetail.Map = mapper;
            dodaldetail.UpdateRollbackedResultNoDischargeByIdRow(Param);
        }


        IList<ResultNotDischarge> selectResultNotDischargeByInvoice(ResultNotDischargeFinder Finder)
        {
            DischargesOnlineDAL dodaldetail = new DischargesOnlineDAL();
            dodaldetail.Map = mapper;

            return dodaldetail.selectResultNotDischargeByInvoice(Finder);
        }

        /// <summary>
        /// Wraps the id and flag in a Factura filter; ManualRollback passes false to clear the
        /// discharged mark.
        /// </summary>
        void updateInvoiceDischarge(int IdInvoice, bool Discharged)
        {
            DischargesOnlineDAL dodaldetail = new DischargesOnlineDAL();
            dodaldetail.Map = mapper;

            Factura facturafinder = new Factura();
            facturafinder.IdFactura = IdInvoice;
            facturafinder.Discharged = Discharged;

            dodaldetail.updateInvoiceDischarge(facturafinder);
        }

        /// <summary>
        /// Runs on the shared mapper. On failure it rolls back that transaction itself before
        /// rethrowing, and the caller's catch guards its own rollback with the same
        /// IsSessionStarted check.
        /// </summary>
        void RollBackInvoiceDetailQuantityNULL(int idFactura)
        {
            FacturaDAL dal = new FacturaDAL();
            dal.Map = mapper;
            try
            {
                // delete all detail movements
                dal.RollBackInvoiceDetailQuantityNULL(idFactura);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        void updateRollbackedResultDischargeByIdRow(int IdRow)
        {
            DischargesOnlineDAL dodaldetail = new DischargesOnlineDAL();
            dodaldetail.Map = mapper;
            dodaldetail.updateRollbackedResultDischargeByIdRow(IdRow);
        }



        
        /// <summary>
        /// Single-statement public wrappers over the dal field; they run on the inherited mapper
        /// whether or not a transaction is open.
        /// </summary>
        public ResultDischarge SelectResultDischargeObject(int IdRow)
        {
            return dal.SelectResultDischargeObject(IdRow);
        }

        public IList<ResultDischarge> SelectResultDischargeGeneric(ResultDischarge param)
        {
        	return dal.SelectResultDischargeGeneric(param);
        }

        public void UpdateResultDischarge(ResultDischarge param)
        {
        	dal.UpdateResultDischarge(param);
        }

        public IList<ResultNotDischarge> SelectResultNotDischargeGeneric(ResultNotDischargeFinder param)
        {
        	return dal.SelectResultNotDischargeGeneric(param);
        }

        public void DeleteResultNotDischarge(int IdRow)
        {
            dal.DeleteResultNotDischarge(IdRow);
        }

        public void UpdateResultNotDischarge(ResultNotDischarge resultNo)
        {
            dal.UpdateResultNotDischarge(resultNo);
        }

        /// <summary>
        /// Packs the search arguments into an EngineStockOutputClass used only as a query
        /// parameter; Rollbackmode is sent as DischargeMode.
        /// </summary>
        public IList<EngineStockOutputClass> SearchSystemRollbackOutputs(int IdCompany, string Rollbackmode, string TaxID, DateTime startOutArrivingDate, string SearchOutputsIEFBy, string SearchOutputsCTMBy, char resultType, bool BlockRowsManualRollbacked)
        {
            EngineStockOutputClass param = new EngineStockOutputClass();
            param.ArrivingDateStart = startOutArrivingDate;
            param.SearchOutputsIEFBy = SearchOutputsIEFBy;
            param.SearchOutputsCTMBy = SearchOutputsCTMBy;
            param.resultType = resultType;
            param.BlockRowsManualRollbacked = BlockRowsManualRollbacked;
            param.IdCompany = IdCompany;
            param.DischargeMode = Rollbackmode;
            param.TaxID = TaxID;
            
            return dal.SearchSystemRollbackOutputs(param);
        }

        #endregion Rollback Manual
    }
}
