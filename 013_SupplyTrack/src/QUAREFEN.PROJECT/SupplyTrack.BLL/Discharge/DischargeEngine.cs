/*
 * Discharges stock outputs against stock inputs and records the results. The inherited engine
 * drives each discharge and calls back into the overrides here to find inputs, BOM elements,
 * substitutes, units and conversion factors, and to store discharged and not-discharged results.
 * Public entry points load an invoice's outputs, discharge each one inside a single DAL
 * transaction and mark the invoice discharged. The automatic path also walks consumption orders,
 * recursing into component parts, and records status on a PendingDischarge. A simulation mode
 * opens a transaction that is rolled back when the returned object is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using SupplyTrack.Objects;
using SupplyTrack.Objects.Discharge;
using SupplyTrack.Enums;
using SupplyTrack.Events;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.DAL;
using Brimelor.Logic.BLL;
using Brimelor.Shared.Base.Server;
using IBatisNet.Common.Utilities;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Binds one company, discharge scenario and sync window to the engine for its whole lifetime;
    /// every finder and persisted result built here takes those values from these fields, not from
    /// the inputs passed in.
    /// </summary>
    public class DischargeEngine : SupplyTrack.Objects.Discharge.DEngine
    {
        public readonly int IdCompany;
        public readonly int IdDischargeScenario;
        public readonly int IdSyncWindow;

        /// <summary>
        /// A single DAL instance per engine, so BeginTransaction, the queries and the updates
        /// issued by every method share the same transaction state.
        /// </summary>
        readonly DischargeEngineDAL dal;

        /// <summary>
        /// False unless a simulation is active; while it is true, the transaction helpers do
        /// nothing and result inserts are skipped.
        /// </summary>
        private bool simulation;
        public DischargeEngine(int idCompany, int idDischargeScenario, int idSyncWindow)
        {
            this.IdCompany = idCompany;
            this.IdDischargeScenario = idDischargeScenario;
            this.IdSyncWindow = idSyncWindow;

            this.dal = new DischargeEngineDAL();
        }

        #region Override Methods

        /// <summary>
        /// Builds the finder for candidate inputs of one material that are effective no later than
        /// the output's date. FilterMode is set only for destination 'N' or 'F'; any other value
        /// leaves the finder's default. The customs-key filter is applied only when the output
        /// carries a non-empty key list.
        /// </summary>
        protected override IList<DStockInput> search_inputs(DSummary summary, DMaterial material, DStockOutput output)
        {
            DischargeEngineFinder f = new DischargeEngineFinder();
            f.IdPartModel = material.IdMaterial;
            f.IdDischargeScenario = this.IdDischargeScenario;
            f.IdCompany = this.IdCompany;
            f.MaximumDate = output.EffectiveDate;

            //aplicar filtro para los ums.
            if (output.DestinationType == 'N')
                f.FilterMode = (int)DischargeFilterModes.NationalOutputUnfiltering;
            else if (output.DestinationType == 'F')
                f.FilterMode = (int)DischargeFilterModes.ImportExportOutputUnfiltering;

            //aplicar filtro para claves de pedimento 
            if (!string.IsNullOrEmpty(output.IdsClavesPedimentos))
            {
                f.IdsClavesPedimento = output.IdsClavesPedimentos;
            }

            return dal.SelectInputStockItems(f);
        }

        /// <summary>
        /// Same input search as search_inputs, but it also filters by the output's country of
        /// origin and its DischargeByBOM flag, and it queries through the DAL's automatic variant.
        /// </summary>
        protected override IList<DStockInput> Automatic_search_inputs(DSummary summary, DMaterial material, DStockOutput output)
        {
            DischargeEngineFinder f = new DischargeEngineFinder();

            f.IdPartModel = material.IdMaterial;
            f.IdDischargeScenario = this.IdDischargeScenario;
            f.IdCompany = this.IdCompany;
            f.MaximumDate = output.EffectiveDate;
            f.CountryFilter = output.IdCountryOfOrigin;
            f.DischargeByBOM = output.DischargeByBOM;

            if (output.DestinationType == 'N')
                f.FilterMode = (int)DischargeFilterModes.NationalOutputUnfiltering;
            else if (output.DestinationType == 'F')
                f.FilterMode = (int)DischargeFilterModes.ImportExportOutputUnfiltering;


            //aplicar filtro para claves de pedimento 
            if (!string.IsNullOrEmpty(output.IdsClavesPedimentos))
            {
                f.IdsClavesPedimento = output.IdsClavesPedimentos;
            }

            return dal.Automatic_SelectInputStockItems(f);
        }

        /// <summary>
        /// The freshly created instance is replaced by the DAL result, so the caller gets whatever
        /// SelectInputExpirationDate returns, including null.
        /// </summary>
        protected override DInputExpired get_expiration_date(int IdPrepedimento)
        {
            DInputExpired expired = new DInputExpired();
            expired = dal.SelectInputExpirationDate(IdPrepedimento);
            return expired;
        }

        protected override DUnitMaterial get_unit(int IdUnit)
        {
            DUnitMaterial unit = new DUnitMaterial();
            unit = dal.SelectUnitMaterial(IdUnit);
            return unit;
        }

        protected override DMaterialName get_material(int IdMaterial)
        {
            DMaterialName material = new DMaterialName();
            material = dal.SelectMaterialName(IdMaterial);
            return material;
        }

        /// <summary>
        /// Substitutes are looked up only by the element's structure id; summary and date are not
        /// used to filter them.
        /// </summary>
        protected override IList<DSubstitute> get_element_substitutes(DSummary summary, DElement element, DateTime date)
        {
            DischargeEngineFinder f = new DischargeEngineFinder();
            f.IdMaterialStructure = element.IdElement;
            return dal.SelectElementSubstitutes(f);
        }

        /// <summary>
        /// Loads the BOM elements of the material for this company as of the given date, which sets
        /// which structure version is used.
        /// </summary>
        protected override IList<DElement> get_material_elements(DSummary summary, DMaterial material, DateTime date)
        {
            DischargeEngineFinder f = new DischargeEngineFinder();
            f.IdPartModel = material.IdMaterial;
            f.IdCompany = this.IdCompany;
            f.BOMDate = date;
            return dal.SelectMaterialElements(f);
        }

        /// <summary>
        /// Returns 1 when both units match, without a query; for example, source 5 and target 5
        /// gives 1.0. Otherwise it reads the material-specific factor, and when that is zero or
        /// negative it falls back to the SelectMaterialConversionFactorGe query. A non-positive
        /// result from both queries is returned as is.
        /// </summary>
        protected override double get_conversion_factor(DSummary summary, DMaterial material, int idUnitSource, int idUnitTarget)
        {
            if (idUnitSource == idUnitTarget)
            {
                return 1.0F;
            }
            else
            {
                DischargeEngineFinder f = new DischargeEngineFinder();
                f.IdPartModel = material.IdMaterial;
                f.IdUnitSource = idUnitSource;
                f.IdUnitTarget = idUnitTarget;
                f.IdCompany = this.IdCompany;
                double factor = dal.SelectMaterialConversionFactor(f);
                if (factor <= 0.0f) factor = dal.SelectMaterialConversionFactorGe(f);
                return factor;
            }
        }

        /// <summary>
        /// Writes the input's remaining quantity even in simulation; inside a simulation the write
        /// belongs to the simulation transaction and is undone when it is rolled back.
        /// </summary>
        protected override void persist_input_current_quantity(DSummary summary, DStockInput stockInput)
        {
            this.dal.UpdateStockInputCurrentQuantity(stockInput);
        }

        /// <summary>
        /// Not an override; called by the invoice discharge loops after each output's quantity has
        /// been replaced by the discharge result.
        /// </summary>
        protected void persist_output_current_quantity(DSummary summary, DStockOutput output)
        {
            this.dal.UpdateStockOutputCurrentQuantity(output);
        }

        /// <summary>
        /// Stores one discharged pairing of input to output. Outside simulation it throws when the
        /// input, output or material is missing, or when the output lacks a customer or invoice
        /// detail, because those values fill required columns. The new discharge id is saved on the
        /// summary, where Automatic_cosumptionsDischarge later reads it.
        /// </summary>
        protected override void persist_discharge_result(DSummary summary, DResultDischarged result)
        {
            if (!this.simulation)
            {
                if (result.Input == null
                    || result.Output == null
                    || result.Material == null
                    || !result.Output.IdCustomer.HasValue
                    || !result.Output.IdInvoiceDetail.HasValue)
                {
                    throw new DischargeEngineException("Corrupt discharge result.");
                }


                ResultDischarge dr = new ResultDischarge();

                dr.IdCompany = this.IdCompany;
                dr.IdInputCustomsForm = result.Input.IdPedimento;
                dr.IdInputCustomsFormDetail = result.Input.IdPedimentoDetail;
                dr.IdInputInvoiceDetail = result.Input.IdInvoiceDetail;
                dr.IdInputSupplier = result.Input.IdSupplier;
                dr.IdOutputCustomer = result.Output.IdCustomer.Value;
                dr.IdOutputCustomsForm = result.Output.IdPedimento;
                // An output detail id of zero or below is stored as -1.
                if (result.Output.IdPedimentoDetail > 0)
                    dr.IdOutputCustomsFormDetail = result.Output.IdPedimentoDetail;
                else
                    dr.IdOutputCustomsFormDetail = -1;
                dr.IdOutputInvoiceDetail = result.Output.IdInvoiceDetail.Value;
                dr.IdMaterial = result.Material.IdMaterial;
                dr.IdUnit = result.IdUnit;
                // The explicit double-to-decimal casts throw OverflowException for NaN, infinity
                // or values beyond decimal's range, so such a quantity aborts the discharge.
                dr.PreviousQuantity = (decimal)result.PreviousQuantity;
                dr.RequiredQty = (decimal)result.RequiredQuantity;
                dr.ScrapQty = (decimal)result.ScrapQuantity;
                dr.WasteQty = (decimal)result.WasteQuantity;
                dr.CurrentQuantity = (decimal)result.CurrentQuantity;
                dr.OriginalQuantity = (decimal)result.OriginalQuantity;
                dr.IdOriginalUnit = result.IdOriginalUnit;
                dr.Rollbacked = false;
                dr.ModifiedDate = DateTime.Now;
                dr.IdSyncWindow = IdSyncWindow;
                dr.IdOutputDestruction = result.Output.IdDestruction;

                dr.IdOutputDestructionDetail = result.Output.IdDestructionDetail;

                dr.Type = summary.Type;

                summary.IdDischarge = dal.InsertResultDischarge(dr);

                // A temporary input ('T') discharged by a national output ('N') is added to the
                // summary's RegimeChanges list for the caller.
                if (result.Input.TemporalityType == 'T' && result.Output.DestinationType == 'N')
                {
                    // mark the input's customs form as in urgent regime change
                    summary.RegimeChanges.Add(result.Input);

                    using (var vo = new ImportExportFormUrgentRegimeChangeDueDischarge())
                    {
                        //only if is temporal to definitive discharge
                        vo.IdPedimento = result.Input.IdPedimento;
                    }
                }
            }
        }

        /// <summary>
        /// Stores an output that could not be discharged, with its reason. Outside simulation it
        /// throws when the output, its customer, its invoice detail or the material is missing. No
        /// input is referenced, and no id is returned or kept.
        /// </summary>
        protected override void persist_not_discharge_result(DSummary summary, DResultNotDischarged result)
        {
            if (!this.simulation)
            {

                ResultNotDischarge nr = new ResultNotDischarge();
                if (result.Output == null
                    || !result.Output.IdCustomer.HasValue
                    || !result.Output.IdInvoiceDetail.HasValue
                    || result.Material == null)
                {
                    throw new DischargeEngineException("Corrupt not discharge result.");
                }

                nr.IdCompany = this.IdCompany;
                nr.IdCustomer = result.Output.IdCustomer.Value;
                nr.IdCustomsForm = result.Output.IdPedimento;
                nr.IdInvoiceDetail = result.Output.IdInvoiceDetail.Value;
                nr.IdMaterial = result.Material.IdMaterial;
                nr.IdUnit = result.IdUnit;
                nr.Reason = result.Reason;
                nr.RequiredQty = (decimal)result.RequiredQuantity;
                nr.ScrapQty = Convert.ToDecimal(result.ScrapQuantity);
                nr.WasteQty = Convert.ToDecimal(result.WasteQuantity);
                nr.Rollbacked = false;
                nr.ModifiedDate = DateTime.Now;
                nr.IdDestruction = result.Output.IdDestruction;
                nr.IdDestructionDetail = result.Output.IdDestructionDetail;
                nr.Type = summary.Type;

                dal.InsertResultNotDischarge(nr);
            }
        }

        /// <summary>
        /// Sets or clears the discharged flag on an invoice; it does not check the simulation flag,
        /// so in simulation the change is rolled back with the simulation transaction.
        /// </summary>
        protected void persist_invoice_discharged_mark(DSummary summary, int idInvoice, bool discharged)
        {
            DischargeEngineFinder f = new DischargeEngineFinder();
            f.IdInvoice = idInvoice;
            f.DischargedMark = discharged;
            dal.UpdateInvoideDischargedMark(f);
        }

        #endregion

        #region Invoice Discharge

        public void InvoiceDischarge(DSummary summary, Factura Invoice)
        {
            this.InvoiceDischarge(summary, Invoice.IdFactura);
        }

        /// <summary>
        /// OrderBy and ToList build a new list, so the caller's list is left unchanged; invoices
        /// are discharged in ascending FechaFactura order, each in its own transaction through
        /// InvoiceDischarge.
        /// </summary>
        public void InvoicesDischarge(DSummary summary, IList<Factura> lstInvoices)
        {
            lstInvoices = lstInvoices.OrderBy(x => x.FechaFactura).ToList();
            foreach (Factura invoice in lstInvoices)
            {
                this.InvoiceDischarge(summary, invoice.IdFactura);
            }
        }

        /// <summary>
        /// An invoice with no output rows gets no transaction and is not marked discharged.
        /// Otherwise every output is discharged through the base engine, its remaining quantity
        /// stored, and the invoice marked, all in one transaction. Any exception rolls back
        /// everything and is rethrown wrapped in DischargeEngineException.
        /// </summary>
        public void InvoiceDischarge(DSummary summary, int idInvoice)
        {
            DischargeEngineFinder f = new DischargeEngineFinder();
            f.IdInvoice = idInvoice;
            IList<DStockOutput> outputs = dal.SelectOutputStockItems(f);
            if (outputs.Count > 0)
            {
                this.begin_transaction();

                try
                {
                    foreach (DStockOutput output in outputs)
                    {
                        output.Quantity = base.system_discharge(summary, output);

                        this.persist_output_current_quantity(summary, output);
                    }

                    this.persist_invoice_discharged_mark(summary, idInvoice, true);

                    this.commit_transaction();
                }
                catch (Exception ex)
                {
                    this.rollback_transaction();
                    throw new DischargeEngineException(ex);
                }
            }
        }

        /// <summary>
        /// Automatic variant driven by a PendingDischarge record. The summary's Type is set from
        /// the invoice's Tipo before discharging, so results persisted later carry it. Each output
        /// is forced to DischargeByBOM false and discharged through Automatic_System_Discharge.
        /// </summary>
        public void Automatic_InvoiceDischarge(DSummary summary, PendingDischarge Discharge)
        {
            DischargeEngineFinder f = new DischargeEngineFinder();

            #region cargando parametros factura

            f.IdInvoice = Discharge.IdInvoice;
            f.OnlyDirectDischarge = summary.OnlyDirectDischarge;
            IList<DStockOutput> outputs = dal.SelectOutputStockItems(f);
            Factura invoice = new Factura();
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            PendingDischargeBLL pdBLL = new PendingDischargeBLL();
            FacturaBLL facturaBLL = new FacturaBLL(login);

            #endregion

            #region Carga Datos Factura, Pendientes de Descargar

            invoice = facturaBLL.SelectfacturaById(Discharge.IdInvoice);
            summary.Type = invoice.Tipo.ToString();


            #endregion

            if (outputs.Count > 0)
            {
                this.begin_transaction();

                try
                {
                    foreach (DStockOutput output in outputs)
                    {
                        output.DischargeByBOM = false;
                        output.Quantity = this.Automatic_System_Discharge(
                                                summary,
                                                output,
                                                new DStockMaterial(output.IdMaterial),
                                                output.Quantity, output.IdUnit);

                        this.persist_output_current_quantity(summary, output);
                    }

                    // Commit, the discharged mark and the Finished status happen only when
                    // dal.Session() returns true; when it returns false none of them run and the
                    // PendingDischarge is left unchanged.
                    if (dal.Session())
                    {
                        this.persist_invoice_discharged_mark(summary, Discharge.IdInvoice, true);

                        this.commit_transaction();
                        Discharge.IdProcessStatusType = (int)ProcessStatusType.Finished;
                        Discharge.FinishDate = DateTime.Now;
                        pdBLL.UpdatePendingDischarge(Discharge);
                    }
                }
                catch (Exception ex)
                {
                    // On failure the record moves to Error and the exception text is appended to
                    // any existing Message before it is saved, so messages from earlier runs are
                    // kept.
                    if (dal.Session())
                    {
                        this.rollback_transaction();
                    }

                    Discharge.IdProcessStatusType = (int)ProcessStatusType.Error;
                    Discharge.Message += ex.Message.ToString();
                    pdBLL.UpdatePendingDischarge(Discharge);

                    throw new DischargeEngineException(ex);
                }
            }
            else
            {
                // With no outputs the invoice is still marked discharged and the record is
                // finished, without opening a transaction.
                this.persist_invoice_discharged_mark(summary, Discharge.IdInvoice, true);
                Discharge.IdProcessStatusType = (int)ProcessStatusType.Finished;
                Discharge.FinishDate = DateTime.Now;
                pdBLL.UpdatePendingDischarge(Discharge);
            }
        }

        /// <summary>
        /// Reads the part's procurement type; returns "N" when no ProcurementType record is found.
        /// </summary>
        private string Automatic_Get_ProcurementType(int IdParte)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ProcurementType pt = new ProcurementType();

            ProcurementTypeBLL PTBLL = new ProcurementTypeBLL(login);
            pt = PTBLL.SelectProcurementTypeByIdParte(IdParte);

            if (pt != null)
                return pt.Procurementtype;
            else return "N";

        }

        /// <summary>
        /// First asks the base Automatic_validate_out how much can be discharged; a result of zero
        /// or less is returned at once. When the summary considers procurement type and the part's
        /// type is "F", a not-discharged result is registered with a "PTF: " prefixed message and
        /// the validated quantity is returned. Otherwise the quantity goes through consumption
        /// orders.
        /// </summary>
        protected override double Automatic_System_Discharge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            double finalQty;

            finalQty = this.Automatic_validate_out(summary, output, material, quantity, idUnit);

            if (finalQty > 0)
            {
                if (summary.ConsiderProcurementType)
                {
                    string Procurementtype = Automatic_Get_ProcurementType(material.IdMaterial);

                    if (Procurementtype == "F")
                    {
                        globalMessage = "PTF: " + SupplyTrack.Properties.Resources.NoBalance;
                        this.register_not_discharge(summary, output, material, quantity, idUnit, this.globalMessage);
                    }
                    else
                    {
                        finalQty = Automatic_cosumptionsDischarge(summary, output, material, quantity, idUnit);
                    }
                }
                else
                {
                    finalQty = Automatic_cosumptionsDischarge(summary, output, material, quantity, idUnit);
                }
            }

            return finalQty;
        }


        /// <summary>
        /// Discharges a material through its unused consumption orders. These are grouped by Date
        /// in ascending order, and the break after the first group means only the earliest date's
        /// orders are processed. When there are none, the base BOM validation runs on
        /// output.Quantity, not on the quantity argument.
        /// </summary>
        private double Automatic_cosumptionsDischarge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit)
        {
            double finalQty = default(double);
            ConsumptionOrderFinder objFinder = new ConsumptionOrderFinder();

            DischargeEngineFinder f = new DischargeEngineFinder();
            IList<ConsumptionOrder> lstConsumptions = new List<ConsumptionOrder>();
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ConsumptionOrderBLL CoBll = new ConsumptionOrderBLL(login);

            finalQty = output.Quantity;

            objFinder.IdCompany = output.IdCompany;
            objFinder.IdModel = material.IdMaterial;
            objFinder.IdCompanyModelCountryOfOrigin = output.IdCountryOfOrigin;
            objFinder.Used = false;
            objFinder.ProductQuantity = (decimal)quantity;

           
            // objFinder is reused below: IdConsumptionOrder and Used are overwritten for each
            // consumption that is marked used.
            lstConsumptions = CoBll.GetCO(objFinder);

            if (lstConsumptions.Count > 0)
            {
                var lstItems = lstConsumptions.GroupBy(consum => consum.Date)
                                         .Select(lstConsuption => new
                                         {
                                             lstConsuption.Key,
                                             lstConsuption
                                         })
                                         .OrderBy(lstConsuption => lstConsuption.Key);

                foreach (var group in lstItems)
                {
                    foreach (ConsumptionOrder consum in group.lstConsuption.ToList())
                    {
                        // Builds a child output for the component part that keeps the parent's
                        // invoice, customs form, customs keys, supplier, customer and date, so
                        // results persisted for the component still point at the parent invoice.
                        DStockOutput outputNew = new DStockOutput();
                        outputNew.IdCompany = consum.IdCompany;
                        outputNew.IdCountryOfOrigin = consum.IdCompanyModelCountryOfOrigin;
                        outputNew.IdInvoice = output.IdInvoice;
                        outputNew.IdInvoiceDetail = output.IdInvoiceDetail;
                        outputNew.IdMaterial = consum.IdPart;
                        outputNew.IdPedimento = output.IdPedimento;
                        outputNew.IdsClavesPedimentos = output.IdsClavesPedimentos;
                        outputNew.IdSupplier = output.IdSupplier;
                        outputNew.IdCustomer = output.IdCustomer;
                        outputNew.IdUnit = consum.IdModelUnitOfMeasure;
                        outputNew.Quantity = (double)consum.Incorporated;
                        outputNew.EffectiveDate = output.EffectiveDate;
                        outputNew.DischargeByBOM = false;


                        // Recurses through Automatic_System_Discharge with the per-unit
                        // Incorporated amount times the requested quantity; for example,
                        // Incorporated 2 and quantity 3 discharge 6 units of the component. The
                        // returned finalQty is the result of the last consumption processed.
                        finalQty = Automatic_System_Discharge(summary, outputNew, new DStockMaterial(outputNew.IdMaterial), outputNew.Quantity * quantity, outputNew.IdUnit);
                        // A zero result marks the consumption order used and links it to
                        // summary.IdDischarge, which holds the id of the last discharge result
                        // persisted; output.IdInvoiceDetail must have a value here or .Value
                        // throws.
                        if (finalQty == 0.0f)
                        {
                            objFinder.IdConsumptionOrder = consum.IdConsumptionOrder;
                            objFinder.Used = true;
                            CoBll.UpdateUsedConsumption(objFinder);

                            ConsumptionOrder consumdis = new ConsumptionOrder();

                            consumdis.IdConsumptionOrder = consum.IdConsumptionOrder;
                            consumdis.IdDischarge = summary.IdDischarge;
                            consumdis.IdCompany = consum.IdCompany;
                            consumdis.IdInvoiceDetail = output.IdInvoiceDetail.Value;
                            CoBll.InsertDischargeConsumption(consumdis);
                        }
                    }

                    break;

                }
            }
            else
            {
                // por no tener sufuciente inventario y por BOM
                finalQty = base.Automatic_validate_bom_(summary, output, material, finalQty, idUnit);
            }

            return finalQty;
        }
        #endregion

        #region Helpers

        /// <summary>
        ///  sistema de descarga por Modelo
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="idModel"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <param name="date"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public double ModelDischarge(DSummary summary, int idModel, decimal quantity, int idUnit, DateTime date, char destinationType)
        {
            // Builds a transient output with no invoice or customer ids and runs the base
            // discharge directly; no transaction is opened here.
            DStockOutput output = new DStockOutput();
            output.IdMaterial = idModel;
            output.Quantity = (double)quantity;
            output.IdUnit = idUnit;
            output.EffectiveDate = date;
            output.DestinationType = destinationType;
            return base.system_discharge(summary, output);
        }

        /// <summary>
        /// Tests the error against each known subtype in turn and formats the first match with its
        /// resource string; any other type, or null, returns UnknownError. When the part lookup
        /// returns null, the part number is formatted as empty.
        /// </summary>
        public static string GenerateErrorMessage(DError error)
        {

            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ParteModelo pm = new ParteModelo();
            ParteModeloDAL pmDAL = new ParteModeloDAL();
            ParteBLL PaBLL = new ParteBLL(login);

            #region factory method

            var dErrorDischargeNotPersisted = error as DErrorDischargeNotPersisted;
            if (dErrorDischargeNotPersisted != null)
            {
                DErrorDischargeNotPersisted error_DischargeNotPersisted = dErrorDischargeNotPersisted;
                return string.Format(Resources.SupplyTrack.ErrorDischargeNotPersisted, error_DischargeNotPersisted.Cause);
            }

            var dErrorInvalidDischargeQuantity = error as DErrorInvalidDischargeQuantity;
            if (dErrorInvalidDischargeQuantity != null)
            {
                DErrorInvalidDischargeQuantity error_InvalidDischargeQuantity = dErrorInvalidDischargeQuantity;

                string MedidaSalida = string.Empty;

                MedidaSalida = PaBLL.UnidadMedida(error_InvalidDischargeQuantity.IdUnit);
                pm.IdParte = error_InvalidDischargeQuantity.Material.IdMaterial;
                pm = pmDAL.SelectParteById(pm);
                string numeroParte = (pm != null) ? pm.NumeroCompania : string.Empty;
                return string.Format(Resources.SupplyTrack.ErrorInvalidDischargeQuantity, error_InvalidDischargeQuantity.Quantity, MedidaSalida, numeroParte);
            }

            var dErrorInvalidUnitConversionFactor = error as DErrorInvalidUnitConversionFactor;
            if (dErrorInvalidUnitConversionFactor != null)
            {
                DErrorInvalidUnitConversionFactor error_InvalidUnitConversionFactor = dErrorInvalidUnitConversionFactor;

                pm.IdParte = error_InvalidUnitConversionFactor.Material.IdMaterial;
                pm = pmDAL.SelectParteById(pm);
                string MedidaSalida = string.Empty;
                MedidaSalida = PaBLL.UnidadMedida(error_InvalidUnitConversionFactor.IdUnitSource);
                string MedidaEntrada = string.Empty;
                MedidaSalida = PaBLL.UnidadMedida(error_InvalidUnitConversionFactor.IdUnitTarget);
                string numeroParte = (pm != null) ? pm.NumeroCompania : string.Empty;
                // This message is formatted with the raw source and target unit ids and the part
                // number.
                return string.Format(Resources.SupplyTrack.ErrorInvalidUnitConversionFactor, error_InvalidUnitConversionFactor.IdUnitSource, error_InvalidUnitConversionFactor.IdUnitTarget, numeroParte);
            }

            var dErrorUnitConversionNotSupported = error as DErrorUnitConversionNotSupported;
            if (dErrorUnitConversionNotSupported != null)
            {
                DErrorUnitConversionNotSupported error_UnitConversionNotSupported = dErrorUnitConversionNotSupported;
                pm.IdParte = error_UnitConversionNotSupported.Material.IdMaterial;
                pm = pmDAL.SelectParteById(pm);
                string numeroParte = (pm != null) ? pm.NumeroCompania : string.Empty;
                string MedidaSalida = string.Empty;
                MedidaSalida = PaBLL.UnidadMedida(error_UnitConversionNotSupported.IdUnitSource);
                string MedidaEntrada = string.Empty;
                MedidaEntrada = PaBLL.UnidadMedida(error_UnitConversionNotSupported.IdUnitTarget);
                // Formats with the source and target unit names looked up through ParteBLL, plus
                // the part number.
                return string.Format(Resources.SupplyTrack.ErrorUnitConversionNotSupported, MedidaSalida, MedidaEntrada, numeroParte);
            }

            return Resources.SupplyTrack.UnknownError;

            #endregion
        }

        /// <summary>
        ///  sistema de descarga por Parte
        /// </summary>
        /// <param name="summary"></param>
        /// <param name="IdPart"></param>
        /// <param name="quantity"></param>
        /// <param name="idUnit"></param>
        /// <param name="date"></param>
        /// <param name="destinationType"></param>
        /// <param name="IdsClavesPedimentos"></param>
        /// <returns></returns>
        public double PartDischarge(DSummary summary, int IdPart, decimal quantity, int idUnit, DateTime date, char destinationType, string IdsClavesPedimentos = null)
        {
            // Like ModelDischarge but routes through the base dischargeByPart, optionally limited
            // to a customs-key list; a null or empty list skips that filter in search_inputs.
            DStockOutput output = new DStockOutput();
            output.IdMaterial = IdPart;
            output.Quantity = (double)quantity;
            output.IdUnit = idUnit;
            output.EffectiveDate = date;
            output.DestinationType = destinationType;

            output.IdsClavesPedimentos = IdsClavesPedimentos;

            return base.dischargeByPart(summary, output);
        }

        #endregion

        #region Persistence Methods

        /// <summary>
        /// In simulation these three helpers do nothing, so the single transaction opened by
        /// simulation_start is the only one and no inner commit can make the work permanent.
        /// </summary>
        private void begin_transaction()
        {
            if (!this.simulation)
            {
                this.dal.BeginTransaction();
            }
        }

        private void commit_transaction()
        {
            if (!this.simulation)
            {
                this.dal.CommitTransaction();
            }
        }

        private void rollback_transaction()
        {
            if (!this.simulation)
            {
                this.dal.RollbackTransaction();
            }
        }

        #endregion

        #region Simulation Method

        /// <summary>
        /// Starts a simulation and returns a disposable that ends it, meant for a using block;
        /// results inserts are skipped and all other DAL writes are rolled back on dispose.
        /// </summary>
        public IDisposable CreateSimulation()
        {
            this.simulation_start();
            return new SimulationFinisher(this.simulation_finish);
        }

        /// <summary>
        /// The transaction is opened before the flag is set, because begin_transaction would skip
        /// it once simulation is true.
        /// </summary>
        private void simulation_start()
        {
            this.dal.BeginTransaction();
            this.simulation = true;
        }

        /// <summary>
        /// Rolls back everything written since simulation_start, then clears the flag so later
        /// discharges persist normally.
        /// </summary>
        private void simulation_finish()
        {
            this.dal.RollbackTransaction();
            this.simulation = false;
        }
        /// <summary>
        /// Wraps a callback so that Dispose runs it on each call; it has no state of its own beyond
        /// the action.
        /// </summary>
        private class SimulationFinisher : IDisposable
        {
            private readonly Action action;
            public SimulationFinisher(Action action)
            {
                this.action = action;
            }
            public void Dispose()
            {
                this.action();
            }
        }
        #endregion
    }
}
