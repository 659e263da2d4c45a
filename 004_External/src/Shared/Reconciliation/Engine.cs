/*
 * Reconciles stock outputs against stock inputs: it consumes input quantities, stores each
 * consumption as a positive result and each quantity that could not be covered as a negative
 * result, and can also reverse stored runs. SystemReconciliation gathers outputs for each Scenario
 * configuration, expands scrap invoices in GetScrapOutputs, then runs StockOutputReconciliation on
 * each output inside its own iface transaction. material_exploding alternates validate_out_in
 * (direct inputs, then substitutes) and validate_bom (bill-of-materials rows, recursing) until
 * nothing remains or no source is left. The shared fields globalMesagge, loggerMsj,
 * IdMaterialStructureGlobal and PedimentoExpirado carry failure reasons between these steps into
 * register_not_reconciled. SystemRollback and SystemRollbackInventoryFreezing undo stored work,
 * and Scenario must be assigned before any reconciliation runs.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Data.SqlClient;
using System.Windows.Forms;
using InventoryEngine.Shared.DataAccess;
using InventoryEngine.Shared.Tools;
using InventoryEngine.Shared.Properties;
using System.Diagnostics.Eventing;

namespace InventoryEngine.Shared.Reconciliation
{
    public sealed class Engine
    {
        /// <summary>
        /// Single-character codes. SYSTEM is the one passed to SearchSystemRollbackOutputs, as the
        /// search mode in SystemRollback.
        /// </summary>
        public const char NATIONAL = 'N';
        public const char FOREIGN = 'F';
        public const char SYSTEM = 'S';

        // Variables para catalogar logs de salida y entrada
        private int cont_mat_exploding = 0;
        /// <summary>
        /// Incremented once per validate_out_in call. SaveLogInputs takes a parameter of the same
        /// name that shadows this field inside that method, and that parameter supplies the numeric
        /// suffix of each log file name.
        /// </summary>
        private int cont_inputs_logged = 0;
        private int cont_max_inputs_logged = 600;
        
        // Variables para el nombre en los logs de excel
        private string inputs_file_name = string.Empty;
        /// <summary>
        /// Directory, base name and extension chosen in the first SaveLogInputs dialog. Once
        /// inputs_file_name is non-empty, later calls skip the dialog and reuse these three parts,
        /// so every later log is written beside the first one and differs only in its counter
        /// suffix.
        /// </summary>
        private string inputs_path = string.Empty;
        private string inputs_extension = string.Empty;
        /// <summary>
        /// Copied from the endDate argument of SystemReconciliation, then passed as the upper bound
        /// to SearchInputsForOutputByCode and stamped on InventoryResult rows; it stays
        /// DateTime.MinValue until a reconciliation has started.
        /// </summary>
        private DateTime EndDate = DateTime.MinValue;
        //Estas propiedades se usaran cuando se notifique al usuario que no existen inventarios suficientes y debe desbordar
        //los inventarios
        public bool PedimentoExpirado = false;
        #region Declaraciones

        public int IdCompany;
        /// <summary>
        /// Each positive result that perform_reconciliation persists is appended here, and this
        /// class never clears the list, so a second run on the same instance adds to the first.
        /// SearchPositiveResults filters it by output ids.
        /// </summary>
        public readonly List<EngineResultPositive> PositiveResults = new List<EngineResultPositive>();
        /// <summary>
        /// Negative results inserted by register_not_reconciled and by the invalid-quantity branch
        /// of perform_reconciliation. The list is also handed to EngineQuantity constructors and
        /// GetConversionFactor, and register_not_reconciled searches it to avoid a second expiry
        /// result for the same output pedimento detail.
        /// </summary>
        public readonly List<EngineResultNegative> NegativeResults = new List<EngineResultNegative>();
        public readonly List<EngineStockInput> RegimeChanges = new List<EngineStockInput>();
        /// <summary>
        /// Running totals for the caller: inputs found for a material after ValidateInputs,
        /// substitute structures offered, and validate_bom calls that found at least one
        /// bill-of-materials row.
        /// </summary>
        public int InputsUsedCount;
        public int SubstitutesUsedCount;
        public int ExplosionsCount;
        /// <summary>
        /// Must be assigned before SystemReconciliation. Its OutputConfigurations select the
        /// outputs and the search date, its Items select the input searches and FIFO order, and
        /// ValidateOutputs and ValidateInputs filter both lists.
        /// </summary>
        public EngineScenario Scenario;
        /// <summary>
        /// Last reason a quantity could not be fully discharged. Besides being stored as Reason on
        /// negative results it steers control flow: validate_out_in and validate_bom only overwrite
        /// it with NoBalanceAvailable when it is empty or already holds that text, and
        /// register_not_reconciled clears it after an insert.
        /// </summary>
        public string globalMesagge = "";
        /// <summary>
        /// Detail text for the no-balance case, listing required, scrap and waste parts with their
        /// unit and material; register_not_reconciled logs it only while globalMesagge equals
        /// NoBalanceAvailable.
        /// </summary>
        public string loggerMsj = "";
        private readonly EngineInterface iface;
        private readonly Logger logger;
        private readonly ProgressMeter progress;
        /// <summary>
        /// Cooperative cancel flag raised by Cancel. A check inside StockOutputReconciliation
        /// throws EngineError and rolls back the output in progress; the check in the output loop
        /// then stops the run.
        /// </summary>
        private bool cancel;
        /// <summary>
        /// Set to true just before EngineError is thrown because a run found no outputs, so callers
        /// can tell that case apart from other failures.
        /// </summary>
        public bool NotAvailableData;
        /// <summary>
        /// Snapshot of the last material that ended with no stock and no bill of materials in
        /// validate_bom. Every exploded bill row resets these four values to -1, and this class
        /// only writes them.
        /// </summary>
        public int previousIdMaterial;
        public double previousRequired;
        public double previousScrap;
        public double previousWaste;
        /// <summary>
        /// Copy of the output last seen at a dead end in validate_bom, written by CloneObjectEngine
        /// and compared by CompareObjects; it starts as a default EngineStockOutput.
        /// </summary>
        public EngineStockOutput previousOutput = new EngineStockOutput();
        /// <summary>
        /// Report id returned by SetValuesBeforeReconciliation. Every negative result carries it,
        /// and positive results carry it only when availableReport is set; it stays 0 when no
        /// report is requested.
        /// </summary>
        private int IdResultReport;
        /// <summary>
        /// Structure id that register_not_reconciled uses when it receives no structure. It is set
        /// when a material has no balance or a bill row has invalid quantities, and cleared when
        /// inputs are found or a negative result is inserted.
        /// </summary>
        public int? IdMaterialStructureGlobal;
        /// <summary>
        /// Copy of the AvailableReport argument; it decides whether positive results carry
        /// IdResultReport or null.
        /// </summary>
        private bool availableReport;

        #endregion
        #region Constructors

        /// <summary>
        /// The three collaborators are stored as given; all database access, progress display and
        /// logging in this class go through them.
        /// </summary>
        public Engine(EngineInterface iface, Logger logger, ProgressMeter progress)
        {
            this.iface = iface;
            this.logger = logger;
            this.progress = progress;
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Only raises the flag; work stops at the next cancel check, not at once.
        /// </summary>
        public void Cancel()
        {
            cancel = true;
        }

        public bool IsCanceled()
        {
            return cancel;
        }

        /// <summary>
        /// Runs one full reconciliation between startDate and endDate. With AvailableReport a
        /// result report is created first and finalised last, costing one extra progress step. A
        /// failure in one output is logged and the loop moves on, while cancel or an empty output
        /// list ends the run with EngineError.
        /// </summary>
        public void SystemReconciliation(DateTime startDate, DateTime endDate, bool AvailableReport, String ReportName)
        {
            availableReport = AvailableReport;

            // Filled by SetValuesBeforeReconciliation through ref, deleted again if no outputs are
            // found, and passed to SetValuesAfterReconciliation at the end.
            EngineResultReport result = new EngineResultReport();

            

            if (AvailableReport)
            {
                progress.Status = string.Format(Resources.BeforeDownloading + "...");
                result.ReportDate = System.DateTime.Today;
                iface.SetValuesBeforeReconciliation(ref result, Scenario, endDate, ReportName);
                // Kept in a field so perform_reconciliation and register_not_reconciled can tag
                // results without holding the report object.
                IdResultReport = result.IdResultReport;
            }

            EndDate = endDate;


            progress.Status = string.Format(Resources.SearchingInventoryOutputsBetweenStartDateAndEndDate, startDate, endDate) + "...";
            // Created as a List so the casts to List for AddRange below succeed; after
            // ValidateOutputs it holds whatever list that call returns.
            IList<EngineStockOutput> outputs = new List<EngineStockOutput>();

            // Each configuration contributes outputs of its own type, so two configurations of one
            // type query twice; the DomesticSales query ignores the item and uses only the date
            // range.
            foreach (EngineScenarioItem item in Scenario.OutputConfigurations)
            {
                if (item.OutputType == EngineOutputType.ExportForm)
                {
                    ((List<EngineStockOutput>)outputs).AddRange(iface.SelectExportOutputByCode(startDate, endDate, item));
                }

                if (item.OutputType == EngineOutputType.TransferProof)
                {
                    ((List<EngineStockOutput>)outputs).AddRange(iface.SelectCTMOutputByCode(startDate, endDate, item));
                }

                if(item.OutputType == EngineOutputType.DomesticSales)
                {
                    ((List<EngineStockOutput>)outputs).AddRange(iface.SelectDomesticSalesByCode(startDate, endDate));
                }
            }

            // ValidateOutputs filters first, then GetScrapOutputs rewrites the list in place,
            // replacing outputs that share an invoice detail with an SC output by one clone per
            // undischarged scrap row.
            if (Scenario != null)
            {
                outputs = Scenario.ValidateOutputs(outputs);
                GetScrapOutputs(outputs);
            }

            // Also reached when every output was filtered out or was an SC output whose scrap rows
            // were all discharged. The half-created report is deleted before the error, so no
            // empty report remains.
            if (outputs.Count == 0)
            {
                if(AvailableReport && IdResultReport > 0)
                {
                    iface.DeleteEngineResultReport(result);
                }
                NotAvailableData = true;
                throw new EngineError(Resources.NotAvailableDataCannotContinue_Error);
            }

            // One extra step for SetValuesAfterReconciliation, so the bar reaches Total only after
            // the report is closed.
            if (AvailableReport)
            {
                progress.Total = outputs.Count + 1;
            }
            else
            {
                progress.Total = outputs.Count;
            }
            progress.Value = 0;

            for (int i = 0; i < outputs.Count; i++)
            {
                EngineStockOutput output = outputs[i];
                // The status shows progress.Value before its increment, so the first output
                // displays 0 of Total.
                progress.Status = Resources.ProcessingInventory + "... (" + progress.Value + "/" + progress.Total + ")";
                try {
                    // Set before reconciling; this character is copied into the Type of every
                    // positive and negative result created for this output.
                    output.DischargeMode = 'C';
                    StockOutputReconciliation(output);
                }catch(Exception ex) {
                    logger.LogException(ex);
                }
                
                progress.Value++;
                // Checked after the output was committed or rolled back; throwing here skips
                // SetValuesAfterReconciliation, so the report is not finalised.
                if (cancel)
                {
                    throw new EngineError(Resources.ProcessWasCanceled_Error);
                }
                
            }
            if (AvailableReport)
            {
                // Receives the same result object that was filled before the loop, together with
                // both dates of the run.
                iface.SetValuesAfterReconciliation(result,Scenario,endDate,startDate);
                progress.Value++;
            }

        }


        //****************************************************SE AGREGA METODOS PARA SCRAP POR FACTURA*****************************************************************************

        //Metodo booleano para regresar solo los scrap por factura sin utilizar
        private void GetScrapOutputs(IList<EngineStockOutput> outputs)
        {
            //Obtenemos solo los que tienen la clave SC
            List<EngineStockOutput> scrapsoutputs = new List<EngineStockOutput>();

            // First pass: collect one SC output per distinct IdInvoiceDetail. Later SC outputs
            // with a detail already collected are skipped by the linear search over scrapsoutputs.
            for (int i = 0; i < outputs.Count; i++)
            {
                EngineStockOutput item = outputs[i];

                //Buscamos el material identificado con la clave SC.
                if (item.MaterialCode == "SC")
                {
                    bool exist = false;
                    foreach (EngineStockOutput eso in scrapsoutputs)
                    {
                        if (eso.IdInvoiceDetail == item.IdInvoiceDetail)
                        {
                            exist = true;
                            break;
                        }
                    }

                    if (!exist)
                        scrapsoutputs.Add(item);
                }
            }

            //Obtenemos las facturaciones involucradas por donde se entra 

            Dictionary<EngineStockOutput, IList<EngineScrapByInvoice>> invoicesScrap = new Dictionary<EngineStockOutput, IList<EngineScrapByInvoice>>();
            //inicializamos un diccionario con el ID FACTURA DETALLE y la posicion en la que se encuentra en la lista original
            Dictionary<int, int> positions = new Dictionary<int, int>();
            // Second pass, once per collected SC detail: remove every output with that
            // IdInvoiceDetail, SC or not. Only the first match becomes a dictionary key, and its
            // index at the moment of removal is stored in positions as the slot for its
            // replacements. Every output must carry an IdInvoiceDetail here, since .Value is read
            // for each one.
            while (scrapsoutputs.Count > 0)
            {
                // One lookup per distinct SC invoice detail; the same row list serves every output
                // removed for that detail.
                IList<EngineScrapByInvoice> junkByInvoice = iface.GetScrapByInvoice(scrapsoutputs[0].IdInvoiceDetail.Value);

                int i = 0;
                // i advances only when nothing was removed, because Remove shifts the next element
                // into slot i.
                while (i < outputs.Count)
                {
                    if (scrapsoutputs[0].IdInvoiceDetail.Value == outputs[i].IdInvoiceDetail.Value)
                    {
                        //Ya que puede haber dos o mas veces el mismo IDFacturaDetalle esta validacion es necesaria
                        if (!positions.ContainsKey(outputs[i].IdInvoiceDetail.Value))
                        {
                            // The key is the first removed output object itself; the clones made
                            // later copy its dates and ids.
                            invoicesScrap.Add(outputs[i], junkByInvoice);
                            positions.Add(outputs[i].IdInvoiceDetail.Value, i);
                        }

                        outputs.Remove(outputs[i]);
                    }
                    else i++;
                }
                scrapsoutputs.RemoveAt(0);
            }

            //Tomamos las nuevas posiciones y agregamos los scrapbyinvoice como salidas a la lista de inventarios
            int cont = 0;
            // Third pass: insert clones. position adds cont, the number of scrap rows seen for
            // earlier keys, to the recorded index. Example: [A, S, S2, B] where S and S2 share
            // detail 7 with undischarged rows r1 and r2; removal leaves [A, B] with positions[7] =
            // 1, r1's clone goes to index 1 giving [A, c1, B], then r2's clone also goes to index
            // 1 giving [A, c2, c1, B].
            foreach(KeyValuePair<EngineStockOutput, IList<EngineScrapByInvoice>> itemScrap in invoicesScrap)
            {
                EngineStockOutput eso = itemScrap.Key;
                IList<EngineScrapByInvoice> scraps = itemScrap.Value;

                int position = positions[eso.IdInvoiceDetail.Value] + cont;
                foreach(EngineScrapByInvoice item in scraps)
                {
                    // Discharged rows add no clone, yet they still count toward cont below,
                    // because cont adds scraps.Count.
                    if (!item.Discharged)
                    {
                        // The clone keeps the SC output's dates and ids but takes the scrap row's
                        // material, unit and required-plus-scrap quantity, plus IdScrapByInvoice
                        // so StockOutputReconciliation can mark that row discharged.
                        EngineStockOutput DataOutputPrimary = eso.Clone();
                        DataOutputPrimary.IdScrapByInvoice = item.IdScrapByInvoice;
                        DataOutputPrimary.AvailableQuantity = item.RequiredQty + item.ScrapQty;
                        DataOutputPrimary.IdMaterial = item.IdMaterial;
                        DataOutputPrimary.IdUnit = item.IdMeasureUnit;

                        // Positions at or past the end of the shrunken list append instead of
                        // inserting.
                        if (position < outputs.Count)
                        {
                            outputs.Insert(position, DataOutputPrimary);
                        }
                        else
                        {
                            outputs.Add(DataOutputPrimary);
                        }
                    }
                }

                //Correccion de posicion si se llegan a encontrar scrap por facturacion varicos de un mismo material
                cont += scraps.Count;
            }
        }

        //Metodo para guardar el log de los pedimentos y la factura de salida que se vaya a descargar
        private void SaveLogOutputs(IList<EngineStockOutput> outputs)
        {
            //SAVING

            DataTable reporte = new DataTable();
            // Writes one row per output with its pedimento detail, invoice detail, material and
            // dates. Each output costs five iface lookups, and both IdInvoiceDetail and
            // IdPedimentoDetail must be set since .Value is read on them.
            reporte.Columns.Add("output_pedimento");
            reporte.Columns.Add("output_pedimento_detail_item");
            reporte.Columns.Add("output_pedimento_available_quantity");
            reporte.Columns.Add("output_pedimento_plant_quantity");
            reporte.Columns.Add("output_invoice");
            reporte.Columns.Add("output_invoice_detail_item");
            reporte.Columns.Add("output_invoice_detail_available_quantity");
            reporte.Columns.Add("output_invoice_detail_plant_quantity");
            reporte.Columns.Add("material_number");
            reporte.Columns.Add("material_desc");
            reporte.Columns.Add("PaymentDate");
            reporte.Columns.Add("OperationDate");
            reporte.Columns.Add("InvoiceDate");

            foreach (EngineStockOutput output in outputs)
            {
                //output
                EngineInvoiceDetail ISOutput = iface.SelectInvoiceDetail(output.IdInvoiceDetail.Value);
                EngineInvoice ISOOutput = iface.SelectInvoice(ISOutput.IdInvoice);

                EngineImportExportFormDetail IEFSOutput = iface.SelectImportExportFormDetail(output.IdPedimentoDetail.Value);
                EngineImportExportForm IEFOutput = iface.SelectImportExportForm(IEFSOutput.IdImportExportForm);

                EngineMaterial material = iface.SelectMaterial(output.IdMaterial);

                DataRow reporteRow = reporte.NewRow();

                reporteRow["output_pedimento"] = IEFOutput.Number;
                reporteRow["output_pedimento_detail_item"] = IEFSOutput.Item;
                // The available quantity falls back to the plant quantity when the detail has
                // none, whereas SaveLogInputs leaves such output-side gaps empty.
                if (IEFSOutput.AvailableQuantity.HasValue)
                {
                    reporteRow["output_pedimento_available_quantity"] = IEFSOutput.AvailableQuantity.Value;
                }
                else
                {
                    reporteRow["output_pedimento_available_quantity"] = IEFSOutput.PlantQuantity;
                }

                reporteRow["output_pedimento_plant_quantity"] = IEFSOutput.PlantQuantity;

                reporteRow["output_invoice"] = ISOOutput.Number;
                reporteRow["output_invoice_detail_item"] = ISOutput.Item;
                if (ISOutput.AvailableQuantity.HasValue)
                {
                    reporteRow["output_invoice_detail_available_quantity"] = ISOutput.AvailableQuantity.Value;
                }
                else
                {
                    reporteRow["output_invoice_detail_available_quantity"] = ISOutput.PlantQuantity;
                }

                reporteRow["output_invoice_detail_plant_quantity"] = ISOutput.PlantQuantity;

                reporteRow["material_number"] = material.Code;
                reporteRow["material_desc"] = material.Name;

                reporteRow["PaymentDate"] = output.PaymentDate;
                reporteRow["OperationDate"] = output.OperationDate;
                reporteRow["InvoiceDate"] = output.InvoiceDate;

                reporte.Rows.Add(reporteRow);
            }

            // CreateExcelDoc reads only the first table of the set.
            DataSet ds = new DataSet();
            ds.Tables.Add(reporte);

            // SaveFileDialog is a Windows Forms dialog that needs a single-threaded apartment, so
            // it runs on a new STA thread. Join blocks the caller until the dialog closes and the
            // file is written; cancelling the dialog writes nothing.
            Thread apartment = new Thread(() =>
            {
                SaveFileDialog path = new SaveFileDialog();
                path.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
                path.FileName = "outputs_list_order";

                if (path.ShowDialog() == DialogResult.OK)
                {
                    string file = path.FileName;
                    Engine.CreateExcelDoc(ds, file, "outputs");
                }
            });

            apartment.SetApartmentState(ApartmentState.STA);

            apartment.Start();
            apartment.Join();
        }

        //Metodo para guardar el log de los pedimentos y la factura de entrada que se vaya a descargar
        private void SaveLogInputs(EngineStockOutput output, IList<EngineStockInput> inputs, int cont_inputs_logged, int? id_structure)
        {
            // Builds a wide log pairing the output with each input found for it, plus the
            // bill-of-materials row named by id_structure when one is given. The field
            // cont_mat_exploding is written on every row, while the cont_inputs_logged parameter
            // only names the file.
            DataTable reporte = new DataTable();
            reporte.Columns.Add("output_pedimento");
            reporte.Columns.Add("output_pedimento_detail_item");
            reporte.Columns.Add("output_pedimento_available_quantity");
            reporte.Columns.Add("output_pedimento_plant_quantity");
            reporte.Columns.Add("output_invoice");
            reporte.Columns.Add("output_invoice_detail_item");
            reporte.Columns.Add("output_invoice_detail_available_quantity");
            reporte.Columns.Add("output_invoice_detail_plant_quantity");
            reporte.Columns.Add("model_number");
            reporte.Columns.Add("model_desc");
            reporte.Columns.Add("PaymentDate");
            reporte.Columns.Add("OperationDate");
            reporte.Columns.Add("InvoiceDate");
            reporte.Columns.Add("input_pedimento");
            reporte.Columns.Add("input_pedimento_detail_item");
            reporte.Columns.Add("input_pedimento_available_quantity");
            reporte.Columns.Add("input_pedimento_plant_quantity");
            reporte.Columns.Add("input_pedimento_expiration_date");
            reporte.Columns.Add("input_invoice");
            reporte.Columns.Add("input_invoice_detail_item");
            reporte.Columns.Add("input_invoice_detail_available_quantity");
            reporte.Columns.Add("input_invoice_detail_plant_quantity");
            reporte.Columns.Add("part_number");
            reporte.Columns.Add("part_desc");
            reporte.Columns.Add("parent_material");
            reporte.Columns.Add("parent_material_desc");
            reporte.Columns.Add("material");
            reporte.Columns.Add("material_desc");
            reporte.Columns.Add("required_quantity");
            reporte.Columns.Add("uom");
            reporte.Columns.Add("cont_mat_exploding");

            // With inputs, one row per input; without inputs, a single row keeps the output side
            // and leaves every input column empty, so the log still shows the unmatched output.
            if (inputs.Count > 0)
            {

                foreach (EngineStockInput input in inputs)
                {

                    //input
                    EngineImportExportFormDetail IEFInput = iface.SelectImportExportFormDetail(input.IdPedimentoDetail);
                    EngineImportExportForm IEFInputa = iface.SelectImportExportForm(IEFInput.IdImportExportForm);

                    EngineInvoiceDetail ISInput = iface.SelectInvoiceDetail(input.IdInvoiceDetail);
                    EngineInvoice ISInputa = iface.SelectInvoice(ISInput.IdInvoice);

                    EngineMaterial materialInputs = iface.SelectMaterial(input.IdMaterial);

                    //output
                    EngineImportExportFormDetail IEFSOutput = iface.SelectImportExportFormDetail(output.IdPedimentoDetail.Value);
                    EngineImportExportForm IEFOutput = iface.SelectImportExportForm(IEFSOutput.IdImportExportForm);

                    EngineInvoiceDetail ISOutput = iface.SelectInvoiceDetail(output.IdInvoiceDetail.Value);
                    EngineInvoice ISOOutput = iface.SelectInvoice(ISOutput.IdInvoice);

                    EngineMaterial material = iface.SelectMaterial(output.IdMaterial);


                    EngineMaterialStructure engine_material_structure = null;
                    EngineMaterial parent_material = null, material_structure = null;
                    EngineMeasureUnit unit = null;

                    // Structure, parent material, component material and unit are fetched only
                    // when id_structure is set; otherwise their columns are written as empty
                    // strings below.
                    if (id_structure.HasValue)
                    {
                        engine_material_structure = iface.SelectMaterialStructure(id_structure.Value);
                        parent_material = iface.SelectMaterial(engine_material_structure.IdParentMaterial);
                        material_structure = iface.SelectMaterial(engine_material_structure.IdMaterial);
                        unit = iface.SelectMeasureUnit(engine_material_structure.IdUnit);
                    }

                    DataRow reporteRow = reporte.NewRow();

                    reporteRow["output_pedimento"] = IEFOutput.Number;
                    reporteRow["output_pedimento_detail_item"] = IEFSOutput.Item;
                    // Missing output-side available quantities become empty strings, while missing
                    // input-side ones below fall back to the plant quantity.
                    if (IEFSOutput.AvailableQuantity.HasValue)
                    {
                        reporteRow["output_pedimento_available_quantity"] = IEFSOutput.AvailableQuantity.Value;
                    }
                    else
                    {
                        reporteRow["output_pedimento_available_quantity"] = string.Empty;
                    }
                    reporteRow["output_pedimento_plant_quantity"] = IEFSOutput.PlantQuantity;

                    reporteRow["output_invoice"] = ISOOutput.Number;
                    reporteRow["output_invoice_detail_item"] = ISOutput.Item;
                    if (ISOutput.AvailableQuantity.HasValue)
                    {
                        reporteRow["output_invoice_detail_available_quantity"] = ISOutput.AvailableQuantity.Value;
                    }
                    else
                    {
                        reporteRow["output_invoice_detail_available_quantity"] = string.Empty;
                    }
                    reporteRow["output_invoice_detail_plant_quantity"] = ISOutput.PlantQuantity;

                    reporteRow["model_number"] = material.Code;
                    reporteRow["model_desc"] = material.Name;

                    reporteRow["PaymentDate"] = output.PaymentDate;
                    reporteRow["OperationDate"] = output.OperationDate;
                    reporteRow["InvoiceDate"] = output.InvoiceDate;

                    reporteRow["input_pedimento"] = IEFInputa.Number;
                    reporteRow["input_pedimento_detail_item"] = IEFInput.Item;
                    if (IEFInput.ExpirationDate != null)
                    {
                        reporteRow["input_pedimento_expiration_date"] = IEFInput.ExpirationDate;
                    }
                    else
                    {
                        reporteRow["input_pedimento_expiration_date"] = string.Empty;
                    }
                    if (IEFInput.AvailableQuantity.HasValue)
                    {
                        reporteRow["input_pedimento_available_quantity"] = IEFInput.AvailableQuantity.Value;
                    }
                    else
                    {
                        reporteRow["input_pedimento_available_quantity"] = IEFInput.PlantQuantity;
                    }
                    reporteRow["input_pedimento_plant_quantity"] = IEFInput.PlantQuantity;

                    reporteRow["input_invoice"] = ISInputa.Number;
                    reporteRow["input_invoice_detail_item"] = ISInput.Item;
                    if (ISInput.AvailableQuantity.HasValue)
                    {
                        reporteRow["input_invoice_detail_available_quantity"] = ISInput.AvailableQuantity.Value;
                    }
                    else
                    {
                        reporteRow["input_invoice_detail_available_quantity"] = ISInput.PlantQuantity;
                    }
                    reporteRow["input_invoice_detail_plant_quantity"] = ISInput.PlantQuantity;

                    reporteRow["part_number"] = materialInputs.Code;
                    reporteRow["part_desc"] = materialInputs.Name;

                    if (id_structure.HasValue)
                    {
                        reporteRow["parent_material"] = parent_material.Code;
                        reporteRow["parent_material_desc"] = parent_material.Name;

                        reporteRow["material"] = material_structure.Code;
                        reporteRow["material_desc"] = material_structure.Name;

                        reporteRow["required_quantity"] = engine_material_structure.RequiredQuantity;
                        reporteRow["uom"] = unit.Code;
                    }
                    else
                    {
                        reporteRow["parent_material"] = string.Empty;
                        reporteRow["parent_material_desc"] = string.Empty;

                        reporteRow["material"] = string.Empty;
                        reporteRow["material_desc"] = string.Empty;

                        reporteRow["required_quantity"] = string.Empty;
                        reporteRow["uom"] = string.Empty;
                    }

                    reporteRow["cont_mat_exploding"] = cont_mat_exploding;

                    reporte.Rows.Add(reporteRow);
                }
                
            } 
            else
            {
                DataRow reporteRow = reporte.NewRow();

                //output
                EngineImportExportFormDetail IEFSOutput = iface.SelectImportExportFormDetail(output.IdPedimentoDetail.Value);
                EngineImportExportForm IEFOutput = iface.SelectImportExportForm(IEFSOutput.IdImportExportForm);

                EngineInvoiceDetail ISOutput = iface.SelectInvoiceDetail(output.IdInvoiceDetail.Value);
                EngineInvoice ISOOutput = iface.SelectInvoice(ISOutput.IdInvoice);

                EngineMaterial material = iface.SelectMaterial(output.IdMaterial);

                reporteRow["output_pedimento"] = IEFOutput.Number;
                reporteRow["output_pedimento_detail_item"] = IEFSOutput.Item;
                if (IEFSOutput.AvailableQuantity.HasValue)
                {
                    reporteRow["output_pedimento_available_quantity"] = IEFSOutput.AvailableQuantity.Value;
                }
                else
                {
                    reporteRow["output_pedimento_available_quantity"] = string.Empty;
                }
                reporteRow["output_pedimento_plant_quantity"] = IEFSOutput.PlantQuantity;

                reporteRow["output_invoice"] = ISOOutput.Number;
                reporteRow["output_invoice_detail_item"] = ISOutput.Item;
                if (ISOutput.AvailableQuantity.HasValue)
                {
                    reporteRow["output_invoice_detail_available_quantity"] = ISOutput.AvailableQuantity.Value;
                }
                else
                {
                    reporteRow["output_invoice_detail_available_quantity"] = string.Empty;
                }
                reporteRow["output_invoice_detail_plant_quantity"] = ISOutput.PlantQuantity;

                reporteRow["model_number"] = material.Code;
                reporteRow["model_desc"] = material.Name;

                reporteRow["PaymentDate"] = output.PaymentDate;
                reporteRow["OperationDate"] = output.OperationDate;
                reporteRow["InvoiceDate"] = output.InvoiceDate;

                reporteRow["input_pedimento"] = string.Empty;
                reporteRow["input_pedimento_detail_item"] = string.Empty;
                reporteRow["input_pedimento_available_quantity"] = string.Empty;
                reporteRow["input_pedimento_plant_quantity"] = string.Empty;
                reporteRow["input_pedimento_expiration_date"] = string.Empty;

                reporteRow["input_invoice"] = string.Empty;
                reporteRow["input_invoice_detail_item"] = string.Empty;
                reporteRow["input_invoice_detail_available_quantity"] = string.Empty;
                reporteRow["input_invoice_detail_plant_quantity"] = string.Empty;

                reporteRow["part_number"] = string.Empty;
                reporteRow["part_desc"] = string.Empty;

                if (id_structure.HasValue)
                {
                    EngineMaterialStructure engine_material_structure = null;
                    EngineMaterial parent_material = null, material_structure = null;
                    EngineMeasureUnit unit = null;
                    engine_material_structure = iface.SelectMaterialStructure(id_structure.Value);
                    parent_material = iface.SelectMaterial(engine_material_structure.IdParentMaterial);
                    material_structure = iface.SelectMaterial(engine_material_structure.IdMaterial);
                    unit = iface.SelectMeasureUnit(engine_material_structure.IdUnit);

                    reporteRow["parent_material"] = parent_material.Code;
                    reporteRow["parent_material_desc"] = parent_material.Name;

                    reporteRow["material"] = material_structure.Code;
                    reporteRow["material_desc"] = material_structure.Name;

                    reporteRow["required_quantity"] = engine_material_structure.RequiredQuantity;
                    reporteRow["uom"] = unit.Code;
                }
                else
                {
                    reporteRow["parent_material"] = string.Empty;
                    reporteRow["parent_material_desc"] = string.Empty;

                    reporteRow["material"] = string.Empty;
                    reporteRow["material_desc"] = string.Empty;

                    reporteRow["required_quantity"] = string.Empty;
                    reporteRow["uom"] = string.Empty;
                }

                reporteRow["cont_mat_exploding"] = cont_mat_exploding;

                reporte.Rows.Add(reporteRow);
            }

            DataSet ds = new DataSet();
            ds.Tables.Add(reporte);

            Thread apartment = new Thread(() =>
            {
                string file = string.Empty;
                SaveFileDialog path = new SaveFileDialog();
                path.Filter = "Excel files (*.xls)|*.xls|All files (*.*)|*.*";
                path.FileName = "inputs_list_order";

                // The dialog appears only while no base name is stored; after the first confirmed
                // choice every later call writes without asking. Example: choosing C:\logs\run.xls
                // stores C:\logs, run and .xls, and a counter of 12 then gives C:\logs\run12.xls.
                if (string.IsNullOrEmpty(inputs_file_name))
                {
                    if (path.ShowDialog() == DialogResult.OK)
                    {
                        inputs_path = Path.GetDirectoryName(path.FileName);
                        inputs_file_name = Path.GetFileNameWithoutExtension(path.FileName);
                        inputs_extension = Path.GetExtension(path.FileName);
                    }
                }

                file = inputs_path + @"\" + inputs_file_name + cont_inputs_logged + inputs_extension;

                    Engine.CreateExcelDoc(ds, file, "outputs");

            });

            // Same STA pattern as SaveLogOutputs: the caller waits on Join until the file is
            // written.
            apartment.SetApartmentState(ApartmentState.STA);

            apartment.Start();
            apartment.Join();
        }

        #region "Programa Excel"
        /// <summary>
        /// Streams the first table of ds to path as one worksheet: a header row of column captions,
        /// which default to the names given to Columns.Add, then one row per DataRow in ItemArray
        /// order. Styling is left to WriteExcelAutoStyledCell, which receives the raw values,
        /// including the empty strings used for missing data.
        /// </summary>
        public static void CreateExcelDoc(DataSet ds, string path, string worksheet_name)
        {
            DataTable dt = ds.Tables[0];
            using (ExcelWriter ExcelDoc = new ExcelWriter(path))
            {
                ExcelDoc.WriteStartDocument();
                    ExcelDoc.WriteStartWorksheet(worksheet_name);
                    ExcelDoc.WriteStartRow();

                    //Write Header Row
                    foreach (DataColumn col in dt.Columns)
                        ExcelDoc.WriteExcelUnstyledCell(col.Caption);

                    ExcelDoc.WriteEndRow();

                    //Write Data Rows
                    foreach (DataRow row in dt.Rows)
                    {
                        ExcelDoc.WriteStartRow();
                        foreach (var cell in row.ItemArray)
                        {
                            ExcelDoc.WriteExcelAutoStyledCell(cell);
                        }
                        ExcelDoc.WriteEndRow();
                    }
                    ExcelDoc.WriteEndWorksheet();
                ExcelDoc.WriteEndDocument();
                // Closed explicitly inside the using block; disposal still runs if an earlier
                // write throws.
                ExcelDoc.Close();
            }
        }
        #endregion

        /// <summary>
        /// Reconciles one output in its own iface transaction: the whole available quantity goes
        /// through material_exploding as a direct discharge, and the undischarged remainder,
        /// converted back to the output's unit, is saved as its new AvailableQuantity. Any
        /// exception rolls back every insert and update made for this output and is rethrown to the
        /// caller.
        /// </summary>
        public void StockOutputReconciliation(EngineStockOutput output)
        {
            // Set only as the last step of the try block, so it is true exactly when every step
            // succeeded; finally commits in that case and rolls back otherwise.
            bool hasError = false;

            iface.BeginTransaction();

            try
            {

                EngineQuantity required, result;
                required = new EngineQuantity();
                // NegativeScrap below is built from a default-constructed quantity and only passed
                // to ToUnit, together with required.Total.
                int id_material = output.IdMaterial;

                //Crea reporte negativo por si imprtoduce SC y no quieren realizar un desborde del inventario introducido
                //******************************************************************************
                EngineResultNegative NegativeScrap = CreateResult(output, id_material, required);
                //******************************************************************************

                //AQUI la regla de negocio del desborde del inventario en caso de el Scrap
                //SE SUSTITUYO PARA QUE SE UTILICE LA EXPLOSION.
                EngineQuantity Scrap = new EngineQuantity(output.AvailableQuantity, 0, 0, output.IdUnit, null, iface, logger, NegativeResults);
                // The explosion starts at level 0 with no structure row and with ModelQuantity
                // equal to the full available quantity, so the first search is for the output's
                // own material; the returned quantity is what inputs, substitutes and the bill of
                // materials together could not cover.
                Scrap = material_exploding(output, output.IdMaterial, Scrap, null, DischargeType.DIRECT_DISCHARGE, Scrap.Total, 0);
                // ToUnit receives the output's company, material, unit and supplier; its Total is
                // the remainder stored as the output's new AvailableQuantity.
                double resultado = Scrap.ToUnit(output.IdCompany, output.IdMaterial, output.IdUnit, NegativeScrap, output.IdSupplier, required.Total).Total;

                output.AvailableQuantity = resultado;

                //Actualizamos la cantidad ya que no se utilizara
                iface.UpdateStockOutput(output);

                // WasDischarge is set in validate_quantity as soon as any unexpired input was
                // handed to perform_reconciliation, so a scrap row is marked discharged even when
                // its quantity was only partly covered.
                if (output.MaterialCode == "SC" && output.WasDischarge)
                {
                    iface.UpdateDischargedScrapByInvoice(output.IdScrapByInvoice, true);
                }

                hasError = true;

            }
            catch
            {
                throw;
            }
            finally
            {
                if (hasError)
                {
                    iface.CommitTransaction();
                }
                else
                {
                    iface.RollbackTransaction();
                }
            }
        }

        /// <summary>
        /// One level of the search: direct inputs and substitutes first, then, only for a positive
        /// remainder, the material's bill of materials one level deeper. validate_bom calls back
        /// here for every component row, so the search recurses depth-first through the whole
        /// structure.
        /// </summary>
        private EngineQuantity material_exploding(EngineStockOutput output, int id_material, EngineQuantity quantity,
          EngineMaterialStructure engine_material_structure, DischargeType discharge_mode, double ModelQuantity, int NivelBOM)
        {
            // Si se explota será sumado a la variable...
            cont_mat_exploding++;

            EngineQuantity aux;
            double AuxQty;

            aux = validate_out_in(output, id_material, quantity, engine_material_structure, discharge_mode, ModelQuantity);
            AuxQty = aux.Total;

            // A remainder of zero or less means the material was fully covered, so its components
            // are not exploded.
            if (AuxQty > 0)
            {
                aux = validate_bom(output, id_material, aux, NivelBOM + 1, engine_material_structure);
            }

            return aux;
        }

        /// <summary>
        /// Finds inputs for one material and consumes them against quantity, then tries substitutes
        /// of the current structure row for any remainder. The search date comes from the matching
        /// output configuration; a missing required date disables the input search and leaves a
        /// warning in globalMesagge. Returns the undischarged remainder.
        /// </summary>
        private EngineQuantity validate_out_in(EngineStockOutput output, int id_material, EngineQuantity quantity,
          EngineMaterialStructure engine_material_structure, DischargeType discharge_mode, double ModelQuantity)
        {
            //PARA VALIDAR EL PEDIMENTO-INVOICE
            DateTime search_date = output.InvoiceDate;
            bool availableImportExport = true;
            // A configuration matches when its type equals the output's and its code equals the
            // output's or is null. For export forms the individual or consolidated setting picks
            // the date: PAD uses PaymentDate, PRD uses OperationDate, consolidated REM uses
            // RemesaDate. Any other setting keeps InvoiceDate, and a later matching configuration
            // overrides an earlier one.
            foreach (EngineScenarioItem item in Scenario.OutputConfigurations)
            {
                if (output.Type == item.OutputType && (output.Code == item.OutputCode || item.OutputCode == null))
                {
                    if (item.OutputType == EngineOutputType.ExportForm)
                    {
                        if (output.Consolidated == false)
                        {
                            if (item.SearchDateImportIndividual == "PAD")
                            {
                                // DateTime.MinValue stands for a missing date. No inputs are
                                // searched then, so the whole quantity passes on with this warning
                                // kept in globalMesagge, which the no-input branch below leaves
                                // untouched.
                                if (output.PaymentDate == DateTime.MinValue)
                                {
                                    availableImportExport = false;
                                    string msg = string.Format(Resources.TheInvoiceNumberHasNotPaymentDateToCompareInputsElements, output.InvoiceNumber);
                                    globalMesagge = msg;
                                    logger.LogWarning(msg);
                                }
                                else
                                {
                                    search_date = output.PaymentDate;
                                }
                            }
                            else if (item.SearchDateImportIndividual == "PRD")
                            {
                                if (output.OperationDate == DateTime.MinValue)
                                {
                                    availableImportExport = false;
                                    string msg = string.Format(Resources.TheInvoiceNumberHasNotPresentationDateToCompareInputsElements, output.InvoiceNumber);
                                    logger.LogWarning(msg);
                                    globalMesagge = msg;
                                }
                                else
                                {
                                    search_date = output.OperationDate;
                                }
                            }
                        }
                        else
                        {
                            if (item.SearchDateImportConsolidated == "PAD")
                            {
                                if (output.PaymentDate == DateTime.MinValue)
                                {
                                    availableImportExport = false;
                                    string msg = string.Format(Resources.TheInvoiceNumberHasNotPaymentDateToCompareInputsElements, output.InvoiceNumber);
                                    globalMesagge = msg;
                                    logger.LogWarning(msg);
                                }
                                else
                                {
                                    search_date = output.PaymentDate;
                                }
                            }
                            else if (item.SearchDateImportConsolidated == "PRD")
                            {
                                if (output.OperationDate == DateTime.MinValue)
                                {
                                    availableImportExport = false;
                                    string msg = string.Format(Resources.TheInvoiceNumberHasNotPresentationDateToCompareInputsElements, output.InvoiceNumber);
                                    logger.LogWarning(msg);
                                    globalMesagge = msg;
                                }
                                else
                                {
                                    search_date = output.OperationDate;
                                }
                            }
                            else if (item.SearchDateImportConsolidated == "REM")
                            {
                                // RemesaDate is nullable; a null or MinValue value falls back to
                                // InvoiceDate, and only a missing InvoiceDate then blocks the
                                // search.
                                if (output.RemesaDate != null && output.RemesaDate != DateTime.MinValue)
                                {
                                    search_date = output.RemesaDate.GetValueOrDefault();
                                }
                                else
                                {
                                    if (output.InvoiceDate == DateTime.MinValue)
                                    {
                                        availableImportExport = false;
                                        string msg = string.Format(Resources.TheInvoiceNumberHasNotPresentationDateToCompareInputsElements, output.InvoiceNumber);
                                        logger.LogWarning(msg);
                                        globalMesagge = msg;
                                    }
                                    else
                                    {
                                        search_date = output.InvoiceDate;
                                    }
                                }
                            }

                        }
                    }

                    // Transfer proofs change the date only for the PRD setting, using IssueDate.
                    if (item.OutputType == EngineOutputType.TransferProof)
                    {
                        if (item.SearchDateCTMImport == "PRD")
                        {
                            if (output.IssueDate == DateTime.MinValue)
                            {
                                availableImportExport = false;
                                string msg = string.Format(Resources.TheInvoiceNumberHasNotEmissionDateToCompareInputsElements, output.InvoiceNumber);
                                logger.LogWarning(msg);
                                globalMesagge = msg;
                            }
                            else
                            {
                                search_date = output.IssueDate;
                            }
                        }
                    }
                }
            }

            IList<EngineStockInput> inputs = new List<EngineStockInput>() ;

            // Results of every matching scenario item are concatenated, while the FIFO flag is
            // taken from the last matching item.
            if (availableImportExport)
            {
                //Buscamos (de manera rapida) cual opcion utilizaran para validar facturas de compra VS fecha factura venta
                bool purchaseInvoiceVsSaleInvoice = Scenario.ValidatePurchaseInvoiceDateVSSaleInvoiceDate;
                bool inputsByFifo = false;

                foreach (EngineScenarioItem item in Scenario.Items)
                {
                    if (output.Type == item.OutputType && (output.Code == item.OutputCode || item.OutputCode == null))
                    {
                        ((List<EngineStockInput>)inputs).AddRange(iface.SearchInputsForOutputByCode
                          (
                            item.SearchImportIndividualBy,
                            item.SearchImportConsolidatedBy,
                            id_material, search_date, output.DestinationType
                            , purchaseInvoiceVsSaleInvoice, output.InvoiceDate, item.SearchOnlyPaidImportIndividual.GetValueOrDefault(),
                            item.SearchOnlyPaidImportConsolidated.GetValueOrDefault(),
                            item.InputCode, EndDate
                          ));
                        inputsByFifo = item.InputsByFIFO;
                    }
                }
                // FIFO order: earliest PaymentDate, then InvoiceDate, then higher Value first,
                // then invoice number and item. Without FIFO the order is whatever the searches
                // returned.
                if (inputsByFifo)
                    inputs = inputs.OrderBy(f => f.PaymentDate).ThenBy(f => f.InvoiceDate).ThenByDescending(f => f.Value).ThenBy(f => f.InvoiceNumber).ThenBy(f => f.InvoiceItem).ToList();

            }

            //Aqui validar si es necesario Invoice o Pedimento
            if (inputs.Count > 0 && Scenario != null)
            {
                // ValidateInputs may drop inputs for this output; an empty list after filtering is
                // treated exactly like no inputs found.
                inputs = Scenario.ValidateInputs(inputs,output);
            }

            cont_inputs_logged++;

            // Starts as the full requested quantity and is lowered only by validate_quantity or
            // the substitute loop.
            EngineQuantity result = quantity;

            if (inputs.Count > 0)
            {
                // Finding inputs clears any earlier reason and structure id, so a negative result
                // later in this search starts from a clean state.
                globalMesagge = "";
                IdMaterialStructureGlobal = null;
                InputsUsedCount += inputs.Count;

                result = validate_quantity(output, inputs, id_material, result,
                  engine_material_structure, discharge_mode, ModelQuantity);

            }
            else
            {
                
                //NO EXISTE Y ES LA SUMA
                //SE AGREO PORQUE EN OCASION QUE APARECIERA EL MENSAJE DE GLOBAL MESSAGE SE VA A GUARDAR UN NUEVA REGLA
                // EN VALIDAR QUANTITY ES CASI IGUAL PERO AQUÍ SE DESBORDA EL INVENTARIO.

                //GLobal message esta puesto para evitar falsos positivos en esta condicion, ya en algunos puntos se reinicia a "" y
                //se pierde la rama
                if (globalMesagge == "" || globalMesagge == Resources.NoBalanceAvailable)
                {
                    // Runs only when no other warning is pending: the structure id and
                    // NoBalanceAvailable are stored for register_not_reconciled. Scrap and waste
                    // in loggerMsj are derived from the structure's allowances as Required minus
                    // Required*100/(100+AP); for example Required 110 with APScrap 10 gives 110 -
                    // 100 = 10. Without a structure the quantity's own Scrap and Waste are shown.
                    if (engine_material_structure != null)
                    {
                        IdMaterialStructureGlobal = engine_material_structure.IdMaterialStructure; 
                    }
                    else
                    {
                        IdMaterialStructureGlobal = null;
                    }

                    globalMesagge = Resources.NoBalanceAvailable;
                    //Loggermensaje es la explicacion del mensaje de error
                    if (engine_material_structure != null)
                    {
                        loggerMsj = globalMesagge + " " + quantity.Required + "R/" + (quantity.Required - ((quantity.Required * 100) / (100 + engine_material_structure.APScrap))) + "S/" + (quantity.Required - ((quantity.Required * 100) / (100 + engine_material_structure.APWaste))) + "W " + Resources.WithUnit.ToLower() + " " + iface.GetUnitText(result.IdUnit) + " " + Resources.NoBalanceAvailableComplement.Replace("{0}", iface.SelectMaterialById(id_material));
                    }else
                    {
                        loggerMsj = globalMesagge + " " + quantity.Required + "R/" + quantity.Scrap + "S/" + quantity.Waste + "W " + Resources.WithUnit.ToLower() + " " + iface.GetUnitText(result.IdUnit) + " " + Resources.NoBalanceAvailableComplement.Replace("{0}", iface.SelectMaterialById(id_material)); ;
                    }
                    
                }
            }

            // Substitutes apply only inside a bill-of-materials search, where a structure row is
            // given, and only while something remains. Each substitute receives the remainder
            // scaled through its own structure row and is searched with no structure and
            // SUBSTITUTE_DISCHARGE, so substitutes of substitutes are never looked up; the loop
            // stops at the first substitute that covers everything.
            if (result.Total > 0 && engine_material_structure != null)
            {
                IList<EngineMaterialStructure> substitutes = iface.GetSubstitutes(engine_material_structure.IdMaterialStructure, output.InvoiceDate);

                // Counts substitutes offered, whether or not any of their stock is consumed.
                SubstitutesUsedCount += substitutes.Count;

                foreach (EngineMaterialStructure substitute in substitutes)
                {
                    EngineMaterialStructureValidation esms = GetStructureValidation(substitute, output);

                    result = validate_out_in(output, substitute.IdMaterial, result * esms,
                      null, DischargeType.SUBSTITUTE_DISCHARGE, ModelQuantity);

                    if (result.Total <= 0)
                    {
                        break;
                    }

                    if (cancel)
                    {
                        throw new EngineError(Resources.ProcessWasCanceled_Error);
                    }
                }
            }

            EngineQuantity return_value = result;
            return return_value;
        }

        /// <summary>
        /// Walks the inputs in the given order, skipping expired ones and passing the rest to
        /// perform_reconciliation until nothing remains. When something remains and any message was
        /// collected, one negative result is registered for the quantity as it was on entry, not
        /// for the remainder.
        /// </summary>
        private EngineQuantity validate_quantity(EngineStockOutput output, IList<EngineStockInput> inputs,
          int IdMaterial, EngineQuantity quantity, EngineMaterialStructure engine_material_structure,
          DischargeType discharge_mode, double ModelQuantity)
        {
            EngineQuantity reval_quantity = quantity;
            // The output date an input's expiry must pass: PaymentDate for export forms, IssueDate
            // for transfer proofs, otherwise InvoiceDate.
            DateTime date_temp = output.InvoiceDate;

            if (output.Type == EngineOutputType.ExportForm)
            {
                date_temp = output.PaymentDate;
            }
            else if (output.Type == EngineOutputType.TransferProof)
            {
                date_temp = output.IssueDate;
            }

            String auxiliarMensaje = string.Empty;

            foreach (EngineStockInput input in inputs)
            {
                //Se agrego y se valido que no continue con la siguiente iteracion
                //si la fecha de expiracion es menor o igual a la fecha de salida.
                if (input.ExpirationDate != null && input.ExpirationDate <= date_temp)
                {
                    // An input expiring on or before that date is skipped. globalMesagge and
                    // loggerMsj always describe the latest expired input.
                    globalMesagge = Resources.ThereIsBalanceButExpired + " " + input.NumeroPedimento;

                    loggerMsj = string.Format(Resources.ThereIsBalanceButExpiredFromUM, iface.GetUnitText(output.IdUnit));

                    // The Contains check logs each distinct message once; new ones are prepended
                    // with a comma separator.
                    if (!auxiliarMensaje.Contains(globalMesagge))
                    {
                        auxiliarMensaje = globalMesagge + " ," + auxiliarMensaje;
                        logger.LogWarning(globalMesagge);
                    }
                }
                else
                {

                    double previousQuantity = reval_quantity.Total, availableQuantityUM = input.AvailableQuantity;
                    int availableUOM = input.IdUnit, reqUOM = reval_quantity.IdUnit;
                    string resultMessage = string.Empty;
                    // Returns the remainder in the requested unit; perform_reconciliation itself
                    // stores the positive result and lowers the input's stock.
                    reval_quantity = perform_reconciliation(output, IdMaterial, reval_quantity, input,
                      engine_material_structure, discharge_mode, ModelQuantity, ref resultMessage);
                    //Se concatenan los mensajes para posteriormente guardar el log
                    auxiliarMensaje += resultMessage;

                    double result = reval_quantity.Total;

                    // For direct discharge only, ModelQuantity shrinks by each input's available
                    // quantity before consumption, floored at zero, and the lowered value is
                    // recorded on later positive results. Example: 10 with inputs offering 4 and 8
                    // becomes 6, then 0.
                    if (discharge_mode == DischargeType.DIRECT_DISCHARGE)
                    {
                        if (ModelQuantity - availableQuantityUM >= 0)
                        {
                            ModelQuantity -= availableQuantityUM;
                        }
                        else
                        {
                            ModelQuantity = 0;
                        }
                    }

                    // Set for every unexpired input handed to perform_reconciliation, even one
                    // that was not consumed because no unit conversion was found.
                    output.WasDischarge = true;

                }// fin else else de condicion expirado

                // Expired inputs also reach this check, but they never change the remainder.
                if (reval_quantity.Total <= 0)
                {
                    break;
                }

                if (cancel)
                {
                    throw new EngineError(Resources.ProcessWasCanceled_Error);
                }
            }

            //Si el total a descargar despues de validar todos los resultados
            //que pueden existir en el ERP es diferente de 0 marcar como existe
            //en el ERP pero no se puede realizar la descarga por expiracion
            if (reval_quantity.Total > 0 && !string.IsNullOrEmpty(auxiliarMensaje))
            {
                // Raising PedimentoExpirado makes register_not_reconciled skip the insert when a
                // negative result for this output's pedimento detail already exists; the flag is
                // cleared right after, so only this call is affected.
                PedimentoExpirado = true;
                auxiliarMensaje = auxiliarMensaje ?? "";

                   register_not_reconciled(output, IdMaterial, quantity, engine_material_structure);
            }

            PedimentoExpirado = false;
            auxiliarMensaje = string.Empty;

            return reval_quantity;
        }

        //Esta funcion valida la resta del inventario sobrante en UM Modelo para validar
        //la multiplicacion de la estructura

        //////////////****************************************************TOMAR PUNTO DE PARTIDAD**************
        //////////////EN ESTE METODO
        private EngineQuantity validate_bom(EngineStockOutput output, int id_material, EngineQuantity quantity, int NivelBOM,
          EngineMaterialStructure engine_material_structure)
        {
            // Explodes id_material into its bill-of-materials rows valid at the invoice date and
            // discharges each row through material_exploding. With no rows the material is a dead
            // end: the quantity is reported as a negative result and returned whole. With rows,
            // the full quantity is returned when no row was fully covered, and zero once at least
            // one row was.
            IList<EngineMaterialStructure> bills = iface.GetBillOfMaterials
              (id_material, output.InvoiceDate);

            // bill_index counts rows skipped for a missing unit conversion or negative quantities;
            // count_noDischarge counts rows whose explosion left nothing undischarged. Together
            // they choose the return value after the loop.
            int bill_index = 0;
            int count_noDischarge = 0;
            // This material's quantity on entry, passed unchanged as ModelQuantity to every row.
            double ModelQuantity = quantity.Total;
            Double auxrequerido = 0;

            //*********************************************************************************
            //Se agrego lista de materiales que deben consumir a una unidad diferente al default ya que si se llegan a 
            //utilizar Scrap/Desperdicio en el pedimento en el metodo de macro con_descarga se marcara como consumos no descargados erroneos.
            List<BOMQuantitiesNoDischarged> qBomND = new List<BOMQuantitiesNoDischarged>();
            //*******************************************************************************************

            if (bills.Count > 0)
            {
                // Counted once per material exploded, not once per row.
                ExplosionsCount++;
                for (int i = 0; i < bills.Count; i++)
                {
                    EngineMaterialStructure bill = bills[i];
                    //VALIDACION SOLO PARA PERMITIR MATERIAS PRIMAS CON NUMEROS POSITIVOS
                    if (bill.RequiredQuantity >= 0 && bill.ScrapQuantity >= 0 && bill.WasteQuantity >= 0)
                    {
                        // bill_quantity is the parent quantity scaled by the row through
                        // EngineQuantity's * operator; FoundConversion reports whether that
                        // scaling found a unit conversion, and rows without one are skipped.
                        EngineMaterialStructureValidation bill_remaining = GetStructureValidation(bill, output);
                        EngineQuantity bill_quantity = quantity * bill_remaining; // *---------Multiplica cantidad

                        if (bill_quantity.FoundConversion)
                        {
                            var IdMModelOut = output.IdMaterial;
                            var IdUnitModelOut = output.IdUnit;
                            var ModelOutQty = quantity.Total;
                            var IdMMaterialStructureExploded = bill.IdMaterial;
                            var idMaterialStructureExploded = bill.IdMaterialStructure;
                            var IdUnitIn = bill.IdUnit;
                            var LevelExploding = NivelBOM;
                            var index = i;
                            var required = bill.RequiredQuantity;
                            var reqPart = bill_remaining.Total;
                            // The component is searched with the same NivelBOM, which
                            // material_exploding raises by one before its own validate_bom call,
                            // so each depth adds one level.
                            auxrequerido = material_exploding(output, bill.IdMaterial, bill_quantity, bill,
                              DischargeType.BOM_DISCHARGE, ModelQuantity, NivelBOM).Total; //*---- 012.2

                            // A remainder above zero is noted in qBomND with the row and parent
                            // ids; otherwise the row counts as fully discharged.
                            if (auxrequerido > 0)
                            {
                                BOMQuantitiesNoDischarged qBQND = new BOMQuantitiesNoDischarged();
                                qBQND.QuantityNoDischarged = auxrequerido;
                                qBQND.IdMaterialStructure = bill.IdMaterialStructure;
                                qBQND.IdParentMaterial = id_material;
                                qBQND.IdMaterial_Output = output.IdMaterial;
                                qBQND.IdUnit_Output = output.IdUnit;
                                qBQND.IdUnit = quantity.IdUnit;
                                qBomND.Add(qBQND);
                            }
                            else
                            {
                                count_noDischarge++;
                            }
                            // After each exploded row the dead-end snapshot is reset to -1
                            // sentinels, so previousOutput and the previous fields describe only a
                            // dead end reached after the last exploded row.
                            CloneObjectEngine(output, false);
                            previousIdMaterial = -1;
                            previousRequired = -1;
                            previousScrap = -1;
                            previousWaste = -1;//*---- 012.2 
                        }
                        else
                        {
                            bill_index++;
                        }
                    }
                    else
                    {
                        // Rows with a negative required, scrap or waste quantity are not exploded;
                        // the reason and structure id are stored for the next negative result and
                        // the row counts as skipped.
                        String erroneousBOM = Resources.TheBOMElementHasInvalidQuantities + ": " + iface.GetMaterialStructureText(bill);
                        globalMesagge = erroneousBOM;

                        if (bill != null)
                        {
                            IdMaterialStructureGlobal = bill.IdMaterialStructure;
                        }
                        bill_index++;
                        logger.LogWarning(erroneousBOM);
                    }

                    if (cancel)
                    {
                        throw new EngineError(Resources.ProcessWasCanceled_Error);
                    }
                }
            }
            else
            {
                //////////////****************************************************TOMAR PUNTO DE PARTIDAD************************
                if (globalMesagge == string.Empty)
                {
                    // Dead end: direct inputs did not cover the material and it has no bill of
                    // materials. An empty reason becomes NoBalanceAvailable, while a pending
                    // reason such as a missing date or an invalid row is kept.
                    globalMesagge = Resources.NoBalanceAvailable;
                }

                if (globalMesagge == Resources.NoBalanceAvailable)
                {
                    //AQUI Esta la explicacion del mensaje en el logger, la violacion de la estructura por causa de
                    //los limites del scrap/desperdicio
                    if (engine_material_structure != null)
                    {
                        // Same scrap and waste derivation as in validate_out_in, here shown in the
                        // quantity's own unit.
                        loggerMsj = globalMesagge + " " + quantity.Required + "R/" + (quantity.Required - ((quantity.Required * 100) / (100 + engine_material_structure.APScrap))) + "S/" + (quantity.Required - ((quantity.Required * 100) / (100 + engine_material_structure.APWaste))) + "W " + Resources.WithUnit.ToLower() + " " + iface.GetUnitText(quantity.IdUnit) + " " + Resources.NoBalanceAvailableComplement.Replace("{0}", iface.SelectMaterialById(id_material));
                    }
                    else
                    {
                        loggerMsj = globalMesagge + " " + quantity.Required + "R/" + quantity.Scrap + "S/" + quantity.Waste + "W " + Resources.WithUnit.ToLower() + " " + iface.GetUnitText(quantity.IdUnit) + " " + Resources.NoBalanceAvailableComplement.Replace("{0}", iface.SelectMaterialById(id_material)); ;
                    }
                    
                }

                //******AQUI
                CloneObjectEngine(output, true);
                // Records the dead-end material and quantity; the parent's loop resets these once
                // this row's explosion returns.
                previousIdMaterial = id_material;
                previousRequired = quantity.Required;
                previousScrap = quantity.Scrap;
                previousWaste = quantity.Waste;

                //No se puede realizar el descargo de inventario por diferentes causales,
                //todas detectadas en ERP estan notificadas y aqui se procesan
                if (quantity.Total > 0 && !string.IsNullOrEmpty(globalMesagge))
                {
                    // A negative result is stored only for a positive quantity with a reason, and
                    // register_not_reconciled then clears the reason.
                    register_not_reconciled(output, id_material, quantity, engine_material_structure);
                }

                EngineResultNegative resultNegative = CreateResult(output, id_material, quantity);
                // The whole quantity is returned as the remainder, built with a fresh negative
                // result from CreateResult.
                EngineQuantity required = new EngineQuantity(quantity.Required, quantity.Scrap, quantity.Waste
                  , quantity.IdUnit, resultNegative, iface, logger, NegativeResults);
                return required;

            }
            //Si contador es igual a la cantidad de materiales explotados quiere decir que los inventarios eran negativos por consecuente no deben 
            //realizar descargos de inventarios corrijiendo primero la explosion de inventarios descargando los
            //negativos y poner la cantidad explotada como a la completa
            if (bill_index == bills.Count)
            {
                // Every row was skipped, so nothing was exploded and the full quantity remains.
                EngineResultNegative resultNegative = CreateResult(output, id_material, quantity);
                return new EngineQuantity(quantity.Required, quantity.Scrap, quantity.Waste
                , quantity.IdUnit, resultNegative, iface, logger, NegativeResults);
            }
            else if (count_noDischarge == 0)
            {
                // Rows were exploded but none was fully covered, so the full parent quantity is
                // reported as remaining. Example: three rows, none skipped, each leaving a
                // remainder, give bill_index 0 and count_noDischarge 0.
                EngineResultNegative resultNegative = CreateResult(output, id_material, quantity);
                return new EngineQuantity(quantity.Required, quantity.Scrap, quantity.Waste
                , quantity.IdUnit, resultNegative, iface, logger, NegativeResults);
            }

                    // At least one row was fully covered, so the parent counts as discharged and
                    // zero is returned, even if other rows left remainders in qBomND. Example: one
                    // row skipped, one covered and one partly covered give bill_index 1 of 3 and
                    // count_noDischarge 1.
                    EngineResultNegative result = CreateResult(output, id_material, quantity);

                    //Ya no multiplica la cantidad.
                    EngineQuantity quantity1 = new EngineQuantity(0, 0, 0,
                      quantity.IdUnit, result, iface, logger, NegativeResults);
                    return quantity1;// 0
        }

        private double get_conversion(EngineQuantity input, EngineQuantity output)
        {
            // Converts the input's required part as Required times Factor divided by OtherTotal,
            // for example 5 * 2 / 4 = 2.5. With OtherTotal 0 the double division yields infinity
            // or NaN instead of throwing.
            double qty = input.Required;
            double factor = input.Factor;
            double otro = input.OtherTotal;

            double qty_out = (qty * factor) / otro;
            return qty_out;
        }

        private List<EngineResultPositive> SearchPositiveResults(int? IdInvoiceDetail, int? IdPedimentoDetail, int? IdTransferProofReconciliation)
        {
            // Returns a new list of the entries in PositiveResults for one output, matching all
            // three output ids. Nullable equality treats two nulls as equal, so a null id matches
            // results whose id is also null; the list is empty when nothing matches.
            List<EngineResultPositive> results = new List<EngineResultPositive>();
            
            foreach (EngineResultPositive item in PositiveResults)
            {
                if (
                    item.IdInvoiceDetailOutput == IdInvoiceDetail
                    && item.IdPedimentoDetailOutput == IdPedimentoDetail
                    && item.IdTransferProofReconciliationOutput == IdTransferProofReconciliation
                  )
                {
                    results.Add(item);
                }
            }

            return results;
        }

        private void register_not_reconciled(EngineStockOutput output, int IdMaterial, EngineQuantity quantity,
          EngineMaterialStructure EMS)
        {
            // The detailed loggerMsj is logged only for the no-balance reason; other reasons are
            // carried only in Reason.
            if (globalMesagge == Resources.NoBalanceAvailable)
                logger.LogWarning(loggerMsj);
            //******************************************************
            EngineResultNegative result = new EngineResultNegative();
            result.IdCompany = output.IdCompany;
            result.IdInvoiceDetailOutput = output.IdInvoiceDetail;
            result.IdPedimentoDetailOutput = output.IdPedimentoDetail;
            result.IdTransferProofReconciliationOutput = output.IdTransferProofReconciliation;
            result.IdMaterial = IdMaterial;
            result.RequiredQuantity = quantity.Required;
            if(EMS != null)
            {
                // Scrap and waste are derived from the structure's percentage allowances as
                // Required minus Required*100/(100+AP). Example: Required 105 with APWaste 5 gives
                // 105 - 100 = 5.
                result.ScrapQuantity = (quantity.Required - ((quantity.Required*100)/(100+EMS.APScrap)));
                result.WasteQuantity = (quantity.Required - ((quantity.Required * 100)/(100+EMS.APWaste)));
            }
            else
            {
                result.ScrapQuantity = quantity.Scrap;
                result.WasteQuantity = quantity.Waste;
            }
            result.IdUnit = quantity.IdUnit;
            // DischargeMode was set to 'C' by SystemReconciliation before reconciling.
            result.Type = output.DischargeMode;
            result.Reason = globalMesagge;
            if(EMS != null)
            {
                result.IdMaterialStructure = EMS.IdMaterialStructure;
            }
            else
            {
                // Without a structure the id comes from IdMaterialStructureGlobal, which may
                // itself be null.
                result.IdMaterialStructure = IdMaterialStructureGlobal;
            }

            //Si el Resultado negativo ya existe en la lista de resultados
            //a realizar entonces no lo vuelve a insertar a la lista de resultados.
            EngineResultNegative previousFecharsnexpirado = null;

            // Expiry results are deduplicated per output pedimento detail: if NegativeResults
            // already holds one for it, nothing is inserted and globalMesagge is left as it is.
            if (PedimentoExpirado)
            {
                previousFecharsnexpirado = 
                    (from datarse in NegativeResults
                     where datarse.IdPedimentoDetailOutput == output.IdPedimentoDetail
                     select datarse).FirstOrDefault();

            }
            
            if ((previousFecharsnexpirado == null && PedimentoExpirado) || PedimentoExpirado == false)
            {
                // Clearing the reason after copying it lets later searches see an empty
                // globalMesagge again, which the NoBalanceAvailable checks rely on.
                globalMesagge = "";
                IdMaterialStructureGlobal = null;
                result.idResultReport = IdResultReport;
                iface.InsertNegativeResult(result);
                NegativeResults.Add(result);
            }
            
        }
        /// <summary>
        /// Consumes as much of one input as the requested quantity needs, converting between units,
        /// then records a positive result, lowers the input's stock and returns the still-missing
        /// quantity in the requested unit. The input is left untouched when no conversion is found
        /// or either the need or the stock is zero or below.
        /// </summary>
        private EngineQuantity perform_reconciliation(EngineStockOutput output, int IdMaterial, EngineQuantity quantity,
          EngineStockInput input, EngineMaterialStructure engine_material_structure, DischargeType discharge_mode,
          double ModelQuantity, ref string Mensaje)
        {
            // This negative result is inserted only if quantities turn negative; otherwise it is
            // passed to the conversion lookups.
            EngineResultNegative resultNegative = CreateResult(output, IdMaterial, quantity);
            double available = input.AvailableQuantity;
            resultNegative.idResultReport = IdResultReport;

            if (engine_material_structure != null)
            {
                resultNegative.IdMaterialStructure = engine_material_structure.IdMaterialStructure;
            }

            double input_qty = 0;

            // Units sharing the same non-empty AnnexCode need no conversion. Otherwise a factor
            // from the requested unit to the input unit is looked up, and without one the quantity
            // is returned unchanged so the caller moves to the next input.
            string available_annexCode = iface.SelectMeasureUnit(quantity.IdUnit).AnnexCode;
            string reqd_annexCode = iface.SelectMeasureUnit(input.IdUnit).AnnexCode;
            if (!string.IsNullOrEmpty(available_annexCode) && !string.IsNullOrEmpty(reqd_annexCode) && available_annexCode.Equals(reqd_annexCode))
            {
                input_qty = quantity.Total;
            }
            else
            {
                EngineMeasureUnitConversion conversion = iface.GetConversionFactor(output.IdCompany, IdMaterial, quantity.IdUnit, input.IdUnit, resultNegative, logger, NegativeResults, output.IdSupplier, ref Mensaje);

                // Example: 3 requested at a factor of 1000 needs 3000 in the input's unit.
                if (conversion != null)
                    input_qty = quantity.Total * conversion.Factor;//reduce
                else
                {
                    return quantity;
                }
            }

            // Nothing is consumed when the need or the stock is zero or negative.
            if (input_qty <= 0 || available <= 0)
            {
                return quantity;
            }

            //Antes de continuar con la descarga si es { 012 }
            //Si realizamos la multiplicacion que nos retorna la condicion input.AvailableQty > quantity.Total
            //Quiere decir que estamos utilizando un inventario de insumos que es multiplo, por lo cual nos da a entender
            //que no realizo la descarga correspondientes de la definicion de la unidad del modelo en la estructura.
            double sobrante_button;
            double faltante;
            double next_available_qty = available;
            // With stock left over, the whole need is consumed; otherwise all stock is consumed
            // and the shortfall carried. Example: stock 10, need 4 gives 4 consumed and 6 left;
            // stock 3, need 4 gives 3 consumed, shortfall 1, stock 0. An exact match takes the
            // else branch with shortfall 0.
            available -= input_qty;

            if (available > 0)
            {
                //Guardamos los valores que se utilizaron para el reporte.
                sobrante_button = input_qty;
                faltante = 0;
            }
            else
            {
                //Guardamos los valores que se utilizaron para el reporte.
                sobrante_button = next_available_qty;
                faltante = Math.Abs(available);
                available = 0;
            }

            //Completo
            double result1 = sobrante_button;
            //Cero
            double result2 = 0;
            //Cero
            double result3 = 0;
            int InputUnit = quantity.IdUnit;

            // Records a negative result and a warning whenever any of the three parts is below
            // zero; the positive result below is still written afterwards.
            if (result1 < 0 || result2 < 0 || result3 < 0)
            {
                if (engine_material_structure != null)
                {
                    resultNegative.Reason = "Invalid quantities detected: " + result1 + "R/" + (result1 - (result1 * 100) / (100 + engine_material_structure.APScrap)) + "S/" + (result1 - (result1 * 100) / (100 + engine_material_structure.APWaste)) + "W " + iface.GetUnitText(InputUnit);
                    iface.InsertNegativeResult(resultNegative);
                    NegativeResults.Add(resultNegative);
                    logger.LogWarning(resultNegative.Reason);
                }
                else
                {
                    resultNegative.Reason = "Invalid quantities detected: " + result1 + "R/" + result2 + "S/" + result3 + "W " + iface.GetUnitText(InputUnit);
                    iface.InsertNegativeResult(resultNegative);
                    NegativeResults.Add(resultNegative);
                    logger.LogWarning("Invalid quantities detected: " + result1 + "R/" + result2 + "S/" + result3 + "W " + iface.GetUnitText(InputUnit));
                }
            }

            // Links the input and output details; the conversion ids and factors stay null and 0.0
            // unless a structure row is given.
            EngineResultPositive result = new EngineResultPositive();

            result.IdCompany = output.IdCompany;

            result.IdInvoiceDetailInput = input.IdInvoiceDetail;
            result.IdPedimentoDetailInput = input.IdPedimentoDetail;
            result.IdInvoiceDetailOutput = output.IdInvoiceDetail;
            result.IdPedimentoDetailOutput = output.IdPedimentoDetail;
            result.IdTransferProofReconciliationOutput = output.IdTransferProofReconciliation;
            result.IdMaterialStructure = null;
            result.IdMeasureUnitConversionBOMtoModel = null;
            result.FactorBOMtoModel = 0.0;
            result.IdMeasureUnitConversionBOMtoPart = null;
            result.FactorBOMtoPart = 0.0;
            result.FrozenQty = input.FrozenQty;

            // Positive results carry the report id only for reporting runs.
            if (availableReport)
            {
                result.idResultReport = IdResultReport;
            }
            else
            {
                result.idResultReport = null;
            }


            // For bill-of-materials discharges two factors are stored: structure unit to requested
            // unit as BOMtoModel and structure unit to input unit as BOMtoPart. A conversion id is
            // kept only when above zero, but its factor is kept either way.
            if (engine_material_structure != null)
            {
                result.IdMaterialStructure = engine_material_structure.IdMaterialStructure;
                EngineMeasureUnitConversion conversion2 = iface.GetConversionFactor(
                  output.IdCompany, IdMaterial, engine_material_structure.IdUnit, quantity.IdUnit, null
                  , logger, null, output.IdSupplier, ref Mensaje);

                if (conversion2 != null)
                {
                    if (conversion2.IdMeasureUnitConversion > 0)
                        result.IdMeasureUnitConversionBOMtoModel = conversion2.IdMeasureUnitConversion;
                    result.FactorBOMtoModel = conversion2.Factor;
                }

                EngineMeasureUnitConversion conversion3 = iface.GetConversionFactor(
                  output.IdCompany, IdMaterial, engine_material_structure.IdUnit, input.IdUnit
                  , null, logger, null, output.IdSupplier, ref Mensaje);

                if (conversion3 != null)
                {
                    if (conversion3.IdMeasureUnitConversion > 0)
                        result.IdMeasureUnitConversionBOMtoPart = conversion3.IdMeasureUnitConversion;
                    result.FactorBOMtoPart = conversion3.Factor;
                }
            }

            result.IdMaterial = IdMaterial;
            // Quantities include FrozenQty: stock 10, 4 consumed and FrozenQty 2 give
            // PreviousQuantity 12 and CurrentQuantity 8.
            result.RequiredQuantity = result1;
            result.ScrapQuantity = result2;
            result.WasteQuantity = result3;
            result.IdUnit = input.IdUnit;
            result.PreviousQuantity = next_available_qty + input.FrozenQty;
            result.CurrentQuantity = available + input.FrozenQty;
            result.Type = output.DischargeMode;
            result.DischargeType = discharge_mode.ToString();
            // The value passed by the caller, already lowered by earlier inputs in direct
            // discharge.
            result.ModelQuantity = ModelQuantity;
            result.OriginalQuantity = input_qty;

            // Order: insert the result, add the InventoryResult row for the input pedimento detail
            // at EndDate, then update both input records.
            iface.InsertPositiveResult(result);
            int lastPosResultId = result.IdResultPositive;

            //Se agrego condicion para insertar a tablas de inventario afectadas en la corrida del motor
            //solo si quantity mayor a cero
            //INSERTA EN InventoryResult
            iface.InsertResultPositiveToInventoryResult(input.IdPedimentoDetail, EndDate);

            // The stored available quantity includes FrozenQty and so equals CurrentQuantity; the
            // same value is written to the stock input and its invoice detail.
            input.AvailableQuantity = available + input.FrozenQty;
            iface.UpdateStockInput(input);
            iface.UpdateStockInputInvoiceDetail(input);
            PositiveResults.Add(result);

            // A fresh negative result from the requested quantity, passed to the conversion and to
            // the returned quantity.
            resultNegative = CreateResult(output, IdMaterial, quantity);

            // The shortfall is converted back from the input unit to the requested unit and
            // returned as the remainder. Without that conversion input_qty, the full converted
            // need, is returned under the requested unit; with no shortfall the remainder is zero.
            if (faltante > 0)
            {
                
                
                {
                    EngineMeasureUnitConversion conversion = iface.GetConversionFactor(output.IdCompany, IdMaterial,
                        input.IdUnit, quantity.IdUnit, resultNegative, logger, NegativeResults, output.IdSupplier, ref Mensaje);

                    if (conversion != null)
                    {
                        faltante *= conversion.Factor;
                        
                        EngineQuantity quantityReducido = new EngineQuantity(faltante, 0, 0, quantity.IdUnit, resultNegative, iface, logger, NegativeResults);

                        return quantityReducido;
                    }
                    else
                    {
                        EngineQuantity reverseconverted = new EngineQuantity(input_qty, 0, 0, quantity.IdUnit, resultNegative, iface, logger, NegativeResults);

                        return reverseconverted;
                    }

                    
                }
            }
            else return new EngineQuantity(0, 0, 0, quantity.IdUnit, resultNegative, iface, logger, NegativeResults);
        }

        //Para rollback de freezing protection historial
        public void SystemRollback(DateTime StartDate, string SearchOutputsIEFBy, string SearchOutputsCTMBy, int IdCompany, string RollbackMode, string TaxID, int IdResultReport)
        {
            // Reverses stored results for outputs found after StartDate, one output per
            // transaction through StockOutputRollback. A failing output is not caught here, so the
            // loop stops while earlier outputs stay committed; an empty search sets
            // NotAvailableData and throws EngineError.
            progress.Status = string.Format(Resources.SearchingInventoryOutputsAfterDate, StartDate) + "...";
            // Always true here and passed to the search as is.
            bool BlockRowsManualRollbacked = true;

            IList<EngineStockOutput> outputs = iface.SearchSystemRollbackOutputs(StartDate, SearchOutputsIEFBy, SearchOutputsCTMBy, Engine.SYSTEM, BlockRowsManualRollbacked, IdCompany, RollbackMode, TaxID, IdResultReport);

            if (outputs.Count == 0)
            {
                NotAvailableData = true;
                throw new EngineError(Resources.NotAvailableDataCannotContinue_Error);
            }

            progress.Total = outputs.Count;
            progress.Value = 0;
            for (int i = 0; i < outputs.Count; i++)
            {
                // Progress and cancel are handled after each output, so the output in progress
                // always finishes first.
                StockOutputRollback(outputs[i], BlockRowsManualRollbacked);
                progress.Value++;
                progress.Status = Resources.ProcessingInventory + "... (" + progress.Value + "/" + progress.Total + ")";
                if (cancel)
                {
                    throw new EngineError(Resources.ProcessWasCanceled_Error);
                }
            }


        }

        /// <summary>
        /// Undoes one stored result in a transaction. A positive result returns its quantity to
        /// both input records, loses its InventoryResult row, is deleted or deactivated, resets the
        /// output to its initial quantity and deletes its report; a negative result is only deleted
        /// or deactivated. Any other OutputType commits with no change.
        /// </summary>
        public void StockOutputRollback(EngineStockOutput output, bool BlockRowsManualRollbacked)
        {
            bool hasError = false;

            iface.BeginTransaction();

            try
            {

                // An output without IdInvoiceDetail throws a plain Exception, which rolls the
                // transaction back and reaches the caller.
                if (output.IdInvoiceDetail == null)
                {
                    throw new Exception();
                }
                if (output.OutputType == "ResultPositive")
                {
                    // IdKey identifies the stored result; if none is found nothing is undone and
                    // the empty transaction commits.
                    EngineResultPositive result = iface.SelectResultPositive(output.IdKey);

            if (result != null) {
                    
                    EngineStockInput input = iface.GetInputByPedimentoDetail(result.IdPedimentoDetailInput);
                    EngineStockInput input2 = iface.GetInputByInvoiceDetail(result.IdInvoiceDetailInput);
                        // Returned stock never lifts an input above InitialQuantity. Example:
                        // available 6, result 4, initial 8 gives 8, not 10. The pedimento-detail
                        // and invoice-detail inputs are capped separately.
                        double resultAvailable = result.RequiredQuantity;
                        if (input.AvailableQuantity + resultAvailable <= input.InitialQuantity)
                        {
                            input.AvailableQuantity += resultAvailable;
                            iface.UpdateStockInput(input);
                        }
                        else
                        {
                            input.AvailableQuantity = input.InitialQuantity;
                            iface.UpdateStockInput(input);
                        }

                        if (input2.AvailableQuantity + resultAvailable <= input2.InitialQuantity)
                        {
                            input2.AvailableQuantity += resultAvailable;
                            iface.UpdateStockInputInvoiceDetail(input2);
                        }
                        else
                        {
                            input2.AvailableQuantity = input2.InitialQuantity;
                            iface.UpdateStockInputInvoiceDetail(input2);
                        }

                    // The InventoryResult row is removed first, then the result is deleted or
                    // deactivated.
                    iface.DeleteResultPositiveToInventoryResult(result.IdResultPositive);
                    disable_positive_result(result);

                    // The output goes back to its full InitialQuantity, not just by the amount of
                    // this one result.
                    output.AvailableQuantity = output.InitialQuantity;
                    iface.UpdateStockOutput(output);

                    // For SC outputs every discharged scrap row of the invoice detail is reopened,
                    // so the next run clones those rows again.
                    if (output.MaterialCode == "SC")
                    {
                        IList<EngineScrapByInvoice> junkByInvoice = iface.GetScrapByInvoice(output.IdInvoiceDetail.Value);
                        foreach (EngineScrapByInvoice item in junkByInvoice)
                        {
                            if (item.Discharged)
                            {
                                iface.UpdateDischargedScrapByInvoice(item.IdScrapByInvoice, false);
                            }
                        }
                    }
                    // The report referenced by the output is deleted together with the result.
                    int IdResultReport = output.IdResultReport;

                    EngineResultReport EngineResultReport = new EngineResultReport();
                    EngineResultReport.IdResultReport = IdResultReport;

                    iface.DeleteEngineResultReport(EngineResultReport);
                }
            }
            else if (output.OutputType == "ResultNegative")
            {
                    EngineResultNegative resultNo = iface.SelectResultNegative(output.IdKey);

                    if (resultNo != null)
                    {
                        // Negative results restore no stock; they are only removed or deactivated.
                        disable_negative_result(resultNo);
                    }
            }

                hasError = true;

            }
            catch
            {
                throw;
            }
            finally
            {
                if (hasError)
                {
                    iface.CommitTransaction();
                }
                else
                {
                    iface.RollbackTransaction();
                }
            }
        }

        public EngineMaterialStructureValidation GetStructureValidation(EngineMaterialStructure Structure, EngineStockOutput Output)
        {
            // Combines the structure row's quantities and unit with the output's invoice,
            // pedimento and discharge ids into the factor that EngineQuantity multiplies with in
            // validate_bom and in the substitute loop.
            EngineMaterialStructureValidation quantity = new EngineMaterialStructureValidation() {
                IdMaterialStructure = Structure.IdMaterialStructure,
                IdMaterial = Structure.IdMaterial,
                IdUnit = Structure.IdUnit,
                RequiredQuantity = Structure.RequiredQuantity,
                ScrapQuantity = Structure.ScrapQuantity,
                WasteQuantity = Structure.WasteQuantity,
                IdCompany = Structure.IdCompany,
                IdInvoiceDetail = Output.IdInvoiceDetail,
                IdPedimentoDetail = Output.IdPedimentoDetail,
                DischargeMode = Output.DischargeMode
            };

            return quantity;


        }

        public EngineResultNegative CreateResult(EngineStockOutput output, int IdMaterial, EngineQuantity quantity)
        {
            // Builds but does not persist a negative result from the output ids and the three
            // quantity parts; callers either insert it or pass it to EngineQuantity and conversion
            // lookups.
            EngineResultNegative result = new EngineResultNegative
            {
                IdInvoiceDetailOutput = output.IdInvoiceDetail,
                IdPedimentoDetailOutput = output.IdPedimentoDetail,
                IdCompany = output.IdCompany,
                IdMaterial = IdMaterial,
                RequiredQuantity = quantity.Required,
                ScrapQuantity = quantity.Scrap,
                WasteQuantity = quantity.Waste,
                IdUnit = quantity.IdUnit,
                Type = output.DischargeMode
            };

            return result;
        }

        #endregion

        private void disable_positive_result(EngineResultPositive target)
        {
            // A result never synchronised, with no SyncDate, is deleted outright; one already
            // synchronised is kept but marked inactive.
            if (!target.SyncDate.HasValue)
            {
                iface.DeleteResultPositive(target.IdResultPositive);
            }
            else
            {

                target.Active = false;
                iface.UpdatePositiveResult(target);
            }
        }

        private void disable_negative_result(EngineResultNegative resultNo)
        {
            // Same rule as for positive results: delete when unsynchronised, otherwise deactivate.
            if (!resultNo.SyncDate.HasValue)
            {
                iface.DeleteResultNegative(resultNo.IdResultNegative);
            }
            else
            {
                resultNo.Active = false;
                iface.UpdateNegativeResult(resultNo);
            }
        }

        public void CloneObjectEngine(EngineStockOutput output, bool status)
        {
            // true copies into previousOutput the nineteen fields that CompareObjects checks;
            // false writes -1 into seven of them and leaves dates, codes and flags from the last
            // copy.
            if (status)
            {
                previousOutput.IdCompany = output.IdCompany;
                previousOutput.IdMaterial = output.IdMaterial;
                previousOutput.InitialQuantity = output.InitialQuantity;
                previousOutput.AvailableQuantity = output.AvailableQuantity;
                previousOutput.IdUnit = output.IdUnit;
                previousOutput.InvoiceDate = output.InvoiceDate;
                previousOutput.DestinationType = output.DestinationType;
                previousOutput.IdInvoiceDetail = output.IdInvoiceDetail;
                previousOutput.IdPedimentoDetail = output.IdPedimentoDetail;
                previousOutput.IdTransferProofReconciliation = output.IdTransferProofReconciliation;
                previousOutput.Code = output.Code;
                previousOutput.Type = output.Type;
                previousOutput.Closed = output.Closed;
                previousOutput.DischargeMode = output.DischargeMode;
                previousOutput.OperationDate = output.OperationDate;
                previousOutput.PaymentDate = output.PaymentDate;
                previousOutput.IssueDate = output.IssueDate;
                previousOutput.InvoiceNumber = output.InvoiceNumber;
                previousOutput.WasDischarge = output.WasDischarge;
            }
            else
            {
                previousOutput.IdCompany = -1;
                previousOutput.IdMaterial = -1;
                previousOutput.InitialQuantity = -1;
                previousOutput.AvailableQuantity = -1;
                previousOutput.IdUnit = -1;
                previousOutput.IdInvoiceDetail = -1;
                previousOutput.IdPedimentoDetail = -1;
            }
            
        }

        public bool CompareObjects(EngineStockOutput previousOutputC, EngineStockOutput output)
        {
            // True only when all nineteen fields match with ==, so doubles must be exactly equal
            // and nullable ids match on null. After a false clone it returns true only for an
            // output that also carries -1 in all seven reset fields.
            if (
                        (previousOutputC.IdCompany == output.IdCompany)
                        && (previousOutputC.IdMaterial == output.IdMaterial)
                        && (previousOutputC.InitialQuantity == output.InitialQuantity)
                        && (previousOutputC.AvailableQuantity == output.AvailableQuantity)
                        && (previousOutputC.IdUnit == output.IdUnit)
                        && (previousOutputC.InvoiceDate == output.InvoiceDate)
                        && (previousOutputC.DestinationType == output.DestinationType)
                        && (previousOutputC.IdInvoiceDetail == output.IdInvoiceDetail)
                        && (previousOutputC.IdPedimentoDetail == output.IdPedimentoDetail)
                        && (previousOutputC.IdTransferProofReconciliation == output.IdTransferProofReconciliation)
                        && (previousOutputC.Code == output.Code)
                        && (previousOutputC.Type == output.Type)
                        && (previousOutputC.Closed == output.Closed)
                        && (previousOutputC.DischargeMode == output.DischargeMode)
                        && (previousOutputC.OperationDate == output.OperationDate)
                        && (previousOutputC.PaymentDate == output.PaymentDate)
                        && (previousOutputC.IssueDate == output.IssueDate)
                        && (previousOutputC.InvoiceNumber == output.InvoiceNumber)
                        && (previousOutputC.WasDischarge == output.WasDischarge)
                        )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //PARA FREEZING ROLLBACK
        public void SystemRollbackInventoryFreezing(int Year, int Mont, string TaxID, DateTime StartDate)
        {
            // Deletes the inventory-freezing and inventory-negative rows of one year, month and
            // tax id in a single transaction, so a cancel or failure part way restores all of
            // them. StartDate appears only in the status text, and the run refuses to start when
            // no freezing rows exist even if negatives do.
            bool hasError = false;

            progress.Status = string.Format(Resources.SearchingInventoryOutputsAfterDate, StartDate) + "...";

            IList<EngineInventoryResult> outputs = iface.SearchSystemRollbackInventoryFreezing(Year, Mont, TaxID);
            IList<EngineInventoryNegative> negatives = iface.SearchSystemRollbackInventoryNegative(Year, Mont, TaxID);

            // The check runs before any transaction is opened, so nothing is left to roll back.
            if (outputs.Count == 0)
            {
                    NotAvailableData = true;
                    throw new EngineError(Resources.NotAvailableDataCannotContinue_Error);
            }

            iface.BeginTransaction();

            try 
            { 

            // Both lists count toward the progress total.
            progress.Total = outputs.Count + negatives.Count;
            progress.Value = 0;

            for (int i = 0; i < outputs.Count; i++)
            {
                // Rows are deleted one at a time, with progress and cancel handled after each.
                iface.DeleteInventoryFreezing(outputs[i]);
                progress.Value++;
                progress.Status = Resources.ProcessingInventory + "... (" + progress.Value + "/" + progress.Total + ")";
                if (cancel)
                {
                    throw new EngineError(Resources.ProcessWasCanceled_Error);
                }
            }

            //VALIDAR CONTEO DE NEGATIVOS MAYOR A 0, Y BORRAR
            if (negatives.Count > 0)
            {
                for (int i = 0; i < negatives.Count; i++)
                {
                    iface.DeleteInventoryNegative(negatives[i]);
                    progress.Value++;
                    progress.Status = Resources.ProcessingInventory + "... (" + progress.Value + "/" + progress.Total + ")";
                    if (cancel)
                    {
                        throw new EngineError(Resources.ProcessWasCanceled_Error);
                    }
                }
            }

            // Reached only after every delete; finally commits then and rolls back otherwise.
            hasError = true;
            }catch{
                throw;
            }
            finally
            {
                if (hasError)
                {
                    iface.CommitTransaction();
                }
                else
                {
                    iface.RollbackTransaction();
                }
            }
        }

        /// <summary>
        /// Stored through ToString on each positive result, so the member names themselves end up
        /// in the saved data and renaming one changes what is written.
        /// </summary>
        private enum DischargeType
        {
            DIRECT_DISCHARGE = 1,
            BOM_DISCHARGE = 2,
            SUBSTITUTE_DISCHARGE = 3
        }

        /// <summary>
        /// Describes one bill row whose explosion left a remainder: the remainder, the row and
        /// parent material ids, and the output's material and unit, with IdUnit holding the parent
        /// quantity's unit. validate_bom fills these into a local list.
        /// </summary>
        public class BOMQuantitiesNoDischarged
        {
            public int IdMaterialStructure { get; set; }
            public int IdParentMaterial { get; set; }
            public int IdMaterial_Output { get; set; }
            public double QuantityNoDischarged { get; set; }
            public int IdUnit_Output { get; set; }

            public int IdUnit { get; set; }
        }

    }
}
