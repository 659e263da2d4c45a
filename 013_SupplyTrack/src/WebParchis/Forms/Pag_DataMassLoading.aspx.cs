/*
 * Handles a page-method request that removes staged rows of a mass-loading file.
 * DeleteProcessingFile takes the file id from the first '|'-separated piece of one markup string,
 * and a row id and a status from each piece of a second. It then looks up the file's details and
 * branches on their ProcessType to one loading kind. Each branch walks the status pieces in order,
 * updates the file's record counters through ProcessingFilesBLL, and asks that kind's own BLL to
 * delete the row by id. Rows whose status matches neither the 'Y' nor the 'R' resource text are
 * left as they are.
 */
#region Directives
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using Brimelor.Shared;
using System.Xml.Serialization;
using obout_Grid_NET;
using System.Data.SqlTypes;
using System.Web.Services;
using System.Dynamic;
#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>     
    /// Archivo: Pag_DataMassLoading.aspx.cs    
    /// Nombre descriptivo: Página Catálogo Treas Data Mass Loading.     
    /// Objetivo: Contiene los métodos y funciones necesarias para el proceso de carga masiva de datos DataMassLoading_ActualBOMBLL    
    /// Parámetros de entrada: no aplica.     
    /// Parámetros de salida: no aplica.
    /// </summary>
    
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Static page method with session state enabled, so the page's client script can call it
        /// and getLoginInfo runs inside the caller's session. Both string arguments are split on
        /// '|' and then on double quotes, so their quoted values must sit at fixed positions. If
        /// the third argument is not an integer, the table id stays 0. Nothing here catches
        /// exceptions: a parse failure or a failing BLL call ends the request, and later rows go
        /// unprocessed. The method returns nothing, so the caller learns of success only from the
        /// absence of an error.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static void DeleteProcessingFile(string strToDeleteProcessingFile, string strToDeleteProcessingFileStatus, string IdTableByProcessFile)
        {
            // Only element 0 of this split is read below; anything after the first '|' is ignored.
            // A null argument throws here, before any lookup runs.
            string[] grdToDeleteProcessingFile = strToDeleteProcessingFile.Split('|');
            // Each element holds one row's markup, and empty pieces are kept. For "r1|r2|" the
            // array is ["r1", "r2", ""]: three loop passes, two rows handled, and the empty last
            // one skipped.
            string[] grdToDeleteProcessingFileStatus = strToDeleteProcessingFileStatus.Split('|');

            // Splitting on double quotes puts each quoted value at an odd index when the text
            // starts outside a quote. For a="p" b="q" c="42" the pieces are [a=, p, b=, q, c=, 42,
            // empty], so index 5 holds 42, the third quoted value.
            string[] lblIdProcessingFile = grdToDeleteProcessingFile[0].Split('"');
            // The first piece needs at least five quote characters. Fewer throws
            // IndexOutOfRangeException, and non-numeric text throws FormatException, both before
            // anything is looked up or deleted.
            int idProcessingFile = Convert.ToInt32(lblIdProcessingFile[5]);
            // The value starts at 0 and TryParse also writes 0 on failure. An empty, null or
            // non-numeric third argument therefore sends IdTableByProcessType = 0 to the details
            // finder instead of raising an error.
            int idTableByProcessType =0;
            int.TryParse(IdTableByProcessFile, out idTableByProcessType);

            #region Prepare Delete

            // Built per request from the current login info; this one instance serves both the
            // file lookup and the details lookup.
            ProcessingFilesBLL processingFilesBLL = new ProcessingFilesBLL(getLoginInfo());
            ProcessingFiles processingFile = processingFilesBLL.GetProcessingFile(new ProcessingFilesFinder() { IdProcessingFile = idProcessingFile, Culture = getLoginInfo().Culture });

            // The details row, chosen by file id plus table id, supplies the ProcessType that
            // picks the branch. The same object is handed to every
            // UpdateProcessingFileTotalRecords call below, and it is read once and never refreshed
            // while rows are deleted.
            ProcessingFilesDetails processingFileDetails = processingFilesBLL.GetProcessingFileDetails(new ProcessingFilesFinder() { IdProcessingFile = idProcessingFile, IdTableByProcessType = idTableByProcessType });

            #endregion

            #region Delete Files

            // The string switch is exact and case-sensitive: a ProcessType that matches no label,
            // or is spelled differently, runs no section and the method returns with nothing
            // deleted. If the lookup yields null, reading ProcessType throws here. All sections
            // share one declaration space, which is why every section's locals carry their own
            // names.
            switch (processingFileDetails.ProcessType)
            {
                // Actual_BOM rows are deleted through MaterialStructureActualBLL by passing a
                // DataMassLoading_ActualBOM whose only set property is the row id.
                case "Actual_BOM":

                    // The first counter indexes the status array and must stay in step with the
                    // foreach. The second is overwritten with the processing file id for each row.
                    // Both start at 0.
                    int counterActual_BOM = 0, counterStatusActual_BOM = 0;
                    string statusActual_BOM = string.Empty;

                    MaterialStructureActualBLL materialStructureActualBLL = new MaterialStructureActualBLL(getLoginInfo());
                    // Declared in this section but visible, by name, in every later section of the
                    // switch; it is a separate instance from processingFilesBLL above, built from
                    // the same login info.
                    ProcessingFilesBLL updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                    // Every element is visited, empty ones included, so the index counter advances
                    // once per element and grdToDeleteProcessingFileStatus[counter] is always the
                    // same string as grvdadySV.
                    foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                    {
                        // Empty pieces, such as the one after a trailing '|', touch neither the
                        // database nor the status variables; only the index counter still moves
                        // on.
                        if (!string.IsNullOrEmpty(grvdadySV))
                        {
                            // Indexing by counter yields the same text as grvdadySV only because
                            // the increment below runs on every pass; moving it inside this if
                            // would shift every later lookup once an empty piece appears.
                            string[] lblStatus = grdToDeleteProcessingFileStatus[counterActual_BOM].Split('"');

                            // The row id is the fifth quoted value and is parsed before the status
                            // test. Every non-empty piece therefore needs a number there, even one
                            // whose status later matches neither branch. For x="A" y="b" z="c"
                            // w="d" v="17", index 1 is A and index 9 is 17.
                            int idDataMassLoading_ActualBOM = Convert.ToInt32(lblStatus[9]);

                            // Despite its name this holds the processing file id, the same value
                            // on every pass, and it is the argument later given to
                            // UpdateProcessingFileProcessedRecords.
                            counterStatusActual_BOM = idProcessingFile;
                            // The first quoted value of the piece is the row's status text, tested
                            // next against the resource strings returned for 'Y' and 'R'.
                            statusActual_BOM = lblStatus[1];

                            // A 'Y' row gets only the total-records update before its delete; the
                            // processed-records counter is left alone for it.
                            if (statusActual_BOM == Urls.StatusSemaphoreResource('Y'))
                            {
                                // Called once per matching row with the same details object, so
                                // three 'Y' rows produce three identical calls, each just before
                                // its own row's delete.
                                updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                                materialStructureActualBLL.DeleteDataMassLoading(new DataMassLoading_ActualBOM() { IdDataMassLoading_ActualBOM = idDataMassLoading_ActualBOM });
                            }
                            else if (statusActual_BOM == Urls.StatusSemaphoreResource('R'))
                            {
                                // An 'R' row gets both counter updates, total first and processed
                                // second, and its delete runs only if both return normally.
                                updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                                // The argument is the file id, not the row id; two 'R' rows in
                                // file 42 mean two calls with 42.
                                updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusActual_BOM);
                                // Same delete as the 'Y' branch; the two branches differ only in
                                // the extra processed-records call above.
                                materialStructureActualBLL.DeleteDataMassLoading(new DataMassLoading_ActualBOM() { IdDataMassLoading_ActualBOM = idDataMassLoading_ActualBOM });
                            }
                        }

                        // The increment stays outside the if so that an empty piece still consumes
                        // its index.
                        counterActual_BOM++;
                    }

                // Each section must end in break because C# forbids falling through into the next
                // label.
                break;

                // The label reads InventoryAdjusments, so ProcessType must carry exactly that
                // spelling for these rows to be reached.
                case "InventoryAdjusments":
                #region "InventoryAdjustments"
                
                // These locals get section-specific names because a name declared at section
                // level, like counterActual_BOM, already belongs to the whole switch block.
                int counterInventoryAdjustments = 0, counterStatusInventoryAdjustments = 0;
                string statusInventoryAdjustments = string.Empty;

                // InventoryAdjustmentBLL deletes each row through a
                // DataMassLoading_InventoryAdjustments entity that carries only its id.
                InventoryAdjustmentBLL inventoryAdjustmentBLL = new InventoryAdjustmentBLL(getLoginInfo());
                // Assigned, not declared: the declaration sits in the Actual_BOM section, which
                // did not run, and definite assignment demands a value before the calls below.
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());


                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // With status pieces [p0, empty, p2], the loop runs three times; p0 and p2
                        // are read at indexes 0 and 2, and the empty middle piece only advances
                        // the counter.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterInventoryAdjustments].Split('"');

                        // The parsed number becomes IdDataMassLoading_InventoryAdjustment on the
                        // entity passed to the delete; nothing else from the piece is used except
                        // the status at index 1.
                        int idIdDataMassLoading_InventoryAdjusments = Convert.ToInt32(lblStatus[9]);

                        counterStatusInventoryAdjustments = idProcessingFile;
                        statusInventoryAdjustments = lblStatus[1];

                        // A status that matches neither resource text falls past both tests, so
                        // that row is neither counted nor deleted.
                        if (statusInventoryAdjustments == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            inventoryAdjustmentBLL.DeleteDataMassLoading_InventoryAdjusments(new DataMassLoading_InventoryAdjustments() { IdDataMassLoading_InventoryAdjustment = idIdDataMassLoading_InventoryAdjusments });
                        }
                        else if (statusInventoryAdjustments == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // Runs only for 'R' rows, after the total update and before the
                            // delete, with the file id rather than the row id.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusInventoryAdjustments);
                            inventoryAdjustmentBLL.DeleteDataMassLoading_InventoryAdjusments(new DataMassLoading_InventoryAdjustments() { IdDataMassLoading_InventoryAdjustment = idIdDataMassLoading_InventoryAdjusments });
                        }
                    }

                    // Keeps the index aligned with the foreach even for skipped pieces.
                    counterInventoryAdjustments++;
                }
                

                #endregion

                break;

                // ConsumptionOrders rows are deleted by ConsumptionOrderBLL through a
                // DataMassLoading_ConsumptionsOrder whose IdDataMassLoading_ConsumptionOrders
                // holds the row id.
                case "ConsumptionOrders":
                #region "ConsumptionOrders"

                int counterConsumptionOrders = 0, counterStatusConsumptionOrders = 0;
                string statusConsumptionOrders = string.Empty;

                ConsumptionOrderBLL consumptionOrderBLL = new ConsumptionOrderBLL(getLoginInfo());
                // A fresh ProcessingFilesBLL is assigned to the shared variable; it performs the
                // counter updates for this section only.
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());


                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Pieces are processed strictly in array order, so deletes happen in the
                        // order the rows appear in the second argument.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterConsumptionOrders].Split('"');

                        // An empty or non-numeric fifth quoted value throws FormatException here,
                        // and rows earlier in the array have already been deleted by then.
                        int idIdDataMassLoading_ConsumptionOrders = Convert.ToInt32(lblStatus[9]);

                        counterStatusConsumptionOrders = idProcessingFile;
                        statusConsumptionOrders = lblStatus[1];

                        // Example: statuses Y, R, other and empty yield two deletes, two
                        // total-records updates and one processed-records update.
                        if (statusConsumptionOrders == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            consumptionOrderBLL.DeleteDataMassLoadingConsumptionOrder(new DataMassLoading_ConsumptionsOrder() { IdDataMassLoading_ConsumptionOrders = idIdDataMassLoading_ConsumptionOrders });
                        }
                        else if (statusConsumptionOrders == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The file id is passed here on every 'R' row, so the
                            // processed-records update is repeated once per such row.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusConsumptionOrders);
                            consumptionOrderBLL.DeleteDataMassLoadingConsumptionOrder(new DataMassLoading_ConsumptionsOrder() { IdDataMassLoading_ConsumptionOrders = idIdDataMassLoading_ConsumptionOrders });
                        }
                    }

                    counterConsumptionOrders++;
                }

                #endregion
                break;

                // MaterialVariances rows go to MaterialVariancesBLL as
                // DataMassLoading_MaterialVariances entities keyed by
                // IdDataMassLoading_MaterialVariances.
                case "MaterialVariances":
                #region "MaterialVariances"
                // Counter and status start fresh for this section; values left from any other
                // section never carry over, since only one section runs per call.
                int counterMaterialVariances = 0, counterStatusMaterialVariances = 0;
                string statusMaterialVariances = string.Empty;

                MaterialVariancesBLL materialVariancesBLL = new MaterialVariancesBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Needs at least two quote characters for index 1 and nine for index 9; a
                        // piece with fewer throws IndexOutOfRangeException and stops the loop.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterMaterialVariances].Split('"');

                        int idDataMassLoading_MaterialVariances = Convert.ToInt32(lblStatus[9]);

                        counterStatusMaterialVariances = idProcessingFile;
                        statusMaterialVariances = lblStatus[1];

                        // The status is compared by string equality with the resource text, so
                        // case or extra spaces inside the quotes make the row match neither
                        // branch.
                        if (statusMaterialVariances == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            materialVariancesBLL.DeleteDataMassLoading_MaterialVariances(new DataMassLoading_MaterialVariances() { IdDataMassLoading_MaterialVariances = idDataMassLoading_MaterialVariances });
                        }
                        else if (statusMaterialVariances == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // Three 'R' rows in file 7 issue this call three times with 7,
                            // interleaved with the three total updates and deletes.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusMaterialVariances);
                            materialVariancesBLL.DeleteDataMassLoading_MaterialVariances(new DataMassLoading_MaterialVariances() { IdDataMassLoading_MaterialVariances = idDataMassLoading_MaterialVariances });
                        }
                    }

                    counterMaterialVariances++;
                }



                #endregion

                break;

                // PartsByProductionLine rows are deleted by PartsByProductionLinesBLL through
                // DataMassLoading_PartsByProductionLine entities; note the type name is singular
                // while the id property ends in Lines.
                case "PartsByProductionLine":
                #region "PartsByProductionLine"
                int counterPartsByProductionLine = 0, counterStatusPartsByProductionLine = 0;
                string statusPartsByProductionLine = string.Empty;

                PartsByProductionLinesBLL partsByProductionLinesBLL = new PartsByProductionLinesBLL(getLoginInfo());
                // Reusing the one variable means only the instance built here serves this
                // section's counter calls.
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The piece is re-read from the array by index; grvdadySV has already been
                        // tested for emptiness and holds the same text.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterPartsByProductionLine].Split('"');

                        // The row id comes from the fifth quoted value and goes into
                        // IdDataMassLoading_PartsByProductionLines.
                        int iddataMassLoading_PartsByProductionLines = Convert.ToInt32(lblStatus[9]);

                        counterStatusPartsByProductionLine = idProcessingFile;
                        statusPartsByProductionLine = lblStatus[1];

                        // For a 'Y' row the delete follows a single total update; if that update
                        // throws, the row stays staged and the loop ends.
                        if (statusPartsByProductionLine == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            partsByProductionLinesBLL.DeleteDataMassLoading_PartsByProductionLines(new DataMassLoading_PartsByProductionLine() { IdDataMassLoading_PartsByProductionLines = iddataMassLoading_PartsByProductionLines });
                        }
                        else if (statusPartsByProductionLine == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The processed-records update runs between the total update and the
                            // delete, so a failure here leaves the total already updated and the
                            // row still present.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusPartsByProductionLine);
                            partsByProductionLinesBLL.DeleteDataMassLoading_PartsByProductionLines(new DataMassLoading_PartsByProductionLine() { IdDataMassLoading_PartsByProductionLines = iddataMassLoading_PartsByProductionLines });
                        }
                    }

                    counterPartsByProductionLine++;
                }


                #endregion

                break;

                // MaterialTargetQuantities rows go through MaterialTargetQuantitiesBLL with a
                // DataMassLoading_MaterialTargetQuantities entity keyed by its id property.
                case "MaterialTargetQuantities":
                #region "MaterialTargetQuantities"
                int counterMaterialTargetQuantities = 0, counterStatusMaterialTargetQuantities = 0;
                string statusMaterialTargetQuantities = string.Empty;

                MaterialTargetQuantitiesBLL materialTargetQuantitiesBLL = new MaterialTargetQuantitiesBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Because the counter is never reset inside the loop, index 0 is always
                        // the first piece and the last piece is read at length minus one.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterMaterialTargetQuantities].Split('"');

                        // Declared inside the loop body, so its name can recur in other sections;
                        // the PartsGroup section declares a local with this same name.
                        int idDataMassLoading_MaterialTargetQuantities = Convert.ToInt32(lblStatus[9]);

                        counterStatusMaterialTargetQuantities = idProcessingFile;
                        statusMaterialTargetQuantities = lblStatus[1];

                        // Only the two resource texts lead to any database call; any other status
                        // makes the pass a no-op apart from the increment.
                        if (statusMaterialTargetQuantities == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            materialTargetQuantitiesBLL.DeleteDataMassLoading_MaterialTargetQuantities(new DataMassLoading_MaterialTargetQuantities() { IdDataMassLoading_MaterialTargetQuantities = idDataMassLoading_MaterialTargetQuantities });
                        }
                        else if (statusMaterialTargetQuantities == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The file id carried by the counter variable, not the row id parsed
                            // above, is what this call receives.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusMaterialTargetQuantities);
                            materialTargetQuantitiesBLL.DeleteDataMassLoading_MaterialTargetQuantities(new DataMassLoading_MaterialTargetQuantities() { IdDataMassLoading_MaterialTargetQuantities = idDataMassLoading_MaterialTargetQuantities });
                        }
                    }

                    counterMaterialTargetQuantities++;
                }

                #endregion

                break;

                // PartsGroup rows are deleted by MaterialGroupBLL through a
                // DataMassLoading_PartsGroup whose IdPartsGroup holds the parsed row id.
                case "PartsGroup":

                #region "PartsGroup"
                // Section-level counters need unique names across the switch, so these end in
                // PartsGroup while the loop-local id below may repeat an earlier name.
                int counterPartsGroup = 0, counterStatusPartsGroup= 0;
                string statusPartsGroup= string.Empty;

                MaterialGroupBLL materialGroupBLL = new MaterialGroupBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterPartsGroup].Split('"');

                        // This local has the same name as the MaterialTargetQuantities one; it
                        // compiles because each is scoped to its own loop block. Here it feeds
                        // IdPartsGroup.
                        int idDataMassLoading_MaterialTargetQuantities = Convert.ToInt32(lblStatus[9]);

                        counterStatusPartsGroup = idProcessingFile;
                        statusPartsGroup = lblStatus[1];

                        // On a 'Y' match the row is removed after one total-records update and no
                        // processed-records update.
                        if (statusPartsGroup == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            materialGroupBLL.DeleteDataMassLoadingPartsGroup(new DataMassLoading_PartsGroup() { IdPartsGroup = idDataMassLoading_MaterialTargetQuantities });
                        }
                        else if (statusPartsGroup == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // For an 'R' row this adds the processed-records update for the whole
                            // file before the row's delete.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusPartsGroup);
                            materialGroupBLL.DeleteDataMassLoadingPartsGroup(new DataMassLoading_PartsGroup() { IdPartsGroup = idDataMassLoading_MaterialTargetQuantities });
                        }
                    }

                    counterPartsGroup++;
                }
                #endregion

                break;

                // The MaterialGroup label maps to MaterialGroupLngBLL, whose
                // DeleteMaterialGroupDataMassLoading receives a DataMassLoading_MaterialGroup
                // keyed by IdDataMassLoading_MaterialGroup.
                case "MaterialGroup":
                #region "MaterialGroup"

                int counterMaterialGroup = 0, counterStatusMaterialGroup= 0;
                string statusMaterialGroup= string.Empty;

                MaterialGroupLngBLL materialGroupLngBLL = new MaterialGroupLngBLL(getLoginInfo());
                // The counter calls in this section use this newly assigned instance.
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // A piece with a single pair of quotes yields only three elements, so the
                        // status read works while the id read throws.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterMaterialGroup].Split('"');

                        int iddataMassLoading_MaterialGroup = Convert.ToInt32(lblStatus[9]);

                        counterStatusMaterialGroup = idProcessingFile;
                        statusMaterialGroup = lblStatus[1];

                        // Row status decides the counter work: 'Y' adds one update, 'R' adds two,
                        // anything else adds none.
                        if (statusMaterialGroup == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            materialGroupLngBLL.DeleteMaterialGroupDataMassLoading(new DataMassLoading_MaterialGroup() { IdDataMassLoading_MaterialGroup = iddataMassLoading_MaterialGroup });
                        }
                        else if (statusMaterialGroup == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusMaterialGroup);
                            materialGroupLngBLL.DeleteMaterialGroupDataMassLoading(new DataMassLoading_MaterialGroup() { IdDataMassLoading_MaterialGroup = iddataMassLoading_MaterialGroup });
                        }
                    }

                    counterMaterialGroup++;
                }
                #endregion

                break;

                // ConsumptionsByInvoice rows are deleted by MaterialStructureActualBLL through
                // DeleteDataMassLoading_ActualBOMConsumptionsByInvoice, with an entity holding
                // only the row id.
                case "ConsumptionsByInvoice":

                #region "ConsumptionsByInvoice"
                int counterConsumptionsByInvoice = 0, counterStatusConsumptionsByInvoice = 0;
                string statusConsumptionsByInvoice = string.Empty;

                // A new local name is needed: the materialStructureActualBLL declared in the
                // Actual_BOM section is in scope but unassigned here, so this section builds its
                // own instance under another name.
                MaterialStructureActualBLL materialStructureActualConsuptionsBLL = new MaterialStructureActualBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Pieces come from the second argument only; the first argument
                        // contributed just the file id.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterConsumptionsByInvoice].Split('"');

                        // The fifth quoted value becomes
                        // IdDataMassLoading_ActualBOMConsumptionsByInvoice on the entity passed to
                        // the delete.
                        int idDataMassLoading_ActualBOMConsumptionsByInvoice = Convert.ToInt32(lblStatus[9]);

                        counterStatusConsumptionsByInvoice = idProcessingFile;
                        statusConsumptionsByInvoice = lblStatus[1];

                        if (statusConsumptionsByInvoice == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            materialStructureActualConsuptionsBLL.DeleteDataMassLoading_ActualBOMConsumptionsByInvoice(new DataMassLoading_ActualBOMConsumptionsByInvoice() { IdDataMassLoading_ActualBOMConsumptionsByInvoice = idDataMassLoading_ActualBOMConsumptionsByInvoice });
                        }
                        else if (statusConsumptionsByInvoice == Urls.StatusSemaphoreResource('R'))
                        {
                            // The totals update takes the details object fetched before the
                            // switch, not one tied to this row.
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusConsumptionsByInvoice);
                            materialStructureActualConsuptionsBLL.DeleteDataMassLoading_ActualBOMConsumptionsByInvoice(new DataMassLoading_ActualBOMConsumptionsByInvoice() { IdDataMassLoading_ActualBOMConsumptionsByInvoice = idDataMassLoading_ActualBOMConsumptionsByInvoice });
                        }
                    }

                    counterConsumptionsByInvoice++;
                }

                #endregion

                break;

                // PermisosXMaterial rows go to PermisosXMaterialBLL as
                // DataMassLoading_PermisosXMaterial entities carrying
                // IdDataMassLoading_PermisosXMaterial.
                case "PermisosXMaterial":
                #region "PermisosXMaterial"
                int counterPermisosXMaterial = 0, counterStatusPermisosXMaterial = 0;
                string statusPermisosXMaterial = string.Empty;

                PermisosXMaterialBLL permisosXMaterialBLL = new PermisosXMaterialBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // If the second argument has no '|' at all, the split yields a single
                        // piece and the loop handles just that one row.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterPermisosXMaterial].Split('"');

                        // Only the quoted value at index 9 is parsed here; the even-indexed pieces
                        // between the quotes are never read.
                        int iddataMassLoading_PermisosXMaterial = Convert.ToInt32(lblStatus[9]);

                        counterStatusPermisosXMaterial = idProcessingFile;
                        statusPermisosXMaterial = lblStatus[1];

                        // The two resource lookups run on each non-empty piece: the second runs
                        // only when the first does not match.
                        if (statusPermisosXMaterial == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            permisosXMaterialBLL.DeleteDataMassLoading_PermisosXMaterial(new DataMassLoading_PermisosXMaterial(){IdDataMassLoading_PermisosXMaterial = iddataMassLoading_PermisosXMaterial});
                        }
                        else if (statusPermisosXMaterial == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusPermisosXMaterial);
                            permisosXMaterialBLL.DeleteDataMassLoading_PermisosXMaterial(new DataMassLoading_PermisosXMaterial() { IdDataMassLoading_PermisosXMaterial = iddataMassLoading_PermisosXMaterial });
                        }
                    }

                    counterPermisosXMaterial++;
                }

                #endregion

                break;

                // IdentificadoresXMaterial rows are deleted by IdentificadoresXMaterialBLL through
                // a DataMassLoading_IdentificadoresXMaterial keyed by
                // IdDataMassLoading_IdentificadoresXMaterial.
                case "IdentificadoresXMaterial":
                #region "IdentificadoresXMaterial"
                int counterIdentificadoresXMaterial = 0, counterStatusIdentificadoresXMaterial = 0;
                string statusIdentificadoresXMaterial = string.Empty;

                IdentificadoresXMaterialBLL identificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                // An empty second argument splits into one empty piece, so the loop runs once,
                // skips it, and nothing is deleted or counted.
                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterIdentificadoresXMaterial].Split('"');

                        int iddataMassLoading_DataMassLoading_IdentificadoresXMaterial = Convert.ToInt32(lblStatus[9]);

                        // Set before the status test, so the file id is ready for the 'R' branch;
                        // the 'Y' branch does not use it.
                        counterStatusIdentificadoresXMaterial = idProcessingFile;
                        statusIdentificadoresXMaterial = lblStatus[1];

                        if (statusIdentificadoresXMaterial == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            identificadoresXMaterialBLL.DeleteDataMassLoading_IdentificadoresXMaterial(new DataMassLoading_IdentificadoresXMaterial() { IdDataMassLoading_IdentificadoresXMaterial = iddataMassLoading_DataMassLoading_IdentificadoresXMaterial });
                        }
                        else if (statusIdentificadoresXMaterial == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // Each 'R' row repeats this call; with four 'R' rows the
                            // processed-records update runs four times for the same file.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusIdentificadoresXMaterial);
                            identificadoresXMaterialBLL.DeleteDataMassLoading_IdentificadoresXMaterial(new DataMassLoading_IdentificadoresXMaterial() { IdDataMassLoading_IdentificadoresXMaterial = iddataMassLoading_DataMassLoading_IdentificadoresXMaterial });
                        }
                    }

                    counterIdentificadoresXMaterial++;
                }

                #endregion

                break;

                // EntryNumbers rows are removed by EntryNumberBLL through a
                // DataMassLoading_EntryNumbers whose id property is named
                // IdDataMassLoadingEntryNumbers, without the underscore the other entities use.
                case "EntryNumbers":

                #region "EntryNumbers"
                int counterEntryNumbers = 0, counterStatusEntryNumbers = 0;
                string statusEntryNumbers = string.Empty;

                EntryNumberBLL entryNumberBLL = new EntryNumberBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The counter starts at 0 here, so the first piece of the status string is
                        // the first row handled.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterEntryNumbers].Split('"');

                        int iddataMassLoading_EntryNumbers = Convert.ToInt32(lblStatus[9]);

                        counterStatusEntryNumbers = idProcessingFile;
                        statusEntryNumbers = lblStatus[1];

                        // Rows are tested one by one, so a batch can mix 'Y' and 'R' rows and each
                        // gets its own branch.
                        if (statusEntryNumbers== Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            entryNumberBLL.DeleteDataMassLoading_EntryNumbers(new DataMassLoading_EntryNumbers() { IdDataMassLoadingEntryNumbers = iddataMassLoading_EntryNumbers });
                        }
                        else if (statusEntryNumbers == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // Only 'R' rows reach this processed-records update; their deletion
                            // waits for it to return.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusEntryNumbers);
                            entryNumberBLL.DeleteDataMassLoading_EntryNumbers(new DataMassLoading_EntryNumbers() { IdDataMassLoadingEntryNumbers = iddataMassLoading_EntryNumbers});
                        }
                    }

                    counterEntryNumbers++;
                }

                #endregion

                break;

                // Invoice rows are the first section whose delete takes the bare integer id
                // instead of an entity; FacturaBLL.DeleteDataMassLoading_Invoice receives it
                // directly.
                case "Invoice":
                #region "Invoice"
                int counterInvoice = 0, counterStatusInvoice = 0;
                string statusInvoice = string.Empty;

                FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
                // The instance assigned here handles only the two counter methods; the row
                // deletion goes through FacturaBLL.
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterInvoice].Split('"');

                        // The integer parsed here goes straight into the delete call with no
                        // wrapper object.
                        int iddataMassLoading_Invoice = Convert.ToInt32(lblStatus[9]);

                        counterStatusInvoice = idProcessingFile;
                        statusInvoice = lblStatus[1];

                        // A 'Y' row is counted into the total and then deleted by id.
                        if (statusInvoice == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            invoiceBLL.DeleteDataMassLoading_Invoice(iddataMassLoading_Invoice);
                        }
                        else if (statusInvoice == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusInvoice);
                            // After both counter updates, the 'R' row is deleted by the same
                            // integer id.
                            invoiceBLL.DeleteDataMassLoading_Invoice(iddataMassLoading_Invoice);
                        }
                    }

                    counterInvoice++;
                }

                #endregion

                break;

                // InvoiceDetail rows are deleted by
                // FacturaDetalleBLL.DeleteDataMassLoading_InvoiceDetail, which also takes the
                // plain integer id.
                case "InvoiceDetail":
                #region "InvoiceDetail"
                int counterInvoiceDetail = 0, counterStatusInvoiceDetail= 0;
                string statusInvoiceDetail = string.Empty;

                FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // An entry made only of quote characters splits into empty strings, so the
                        // id read gets "" and Convert.ToInt32 throws FormatException.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterInvoiceDetail].Split('"');

                        int iddataMassLoading_InvoiceDetail = Convert.ToInt32(lblStatus[9]);

                        counterStatusInvoiceDetail = idProcessingFile;
                        statusInvoiceDetail = lblStatus[1];

                        // Both branches end in the same delete; the status only decides whether
                        // the processed-records update runs first.
                        if (statusInvoiceDetail == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            invoiceDetailBLL.DeleteDataMassLoading_InvoiceDetail(iddataMassLoading_InvoiceDetail);
                        }
                        else if (statusInvoiceDetail == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusInvoiceDetail);
                            invoiceDetailBLL.DeleteDataMassLoading_InvoiceDetail(iddataMassLoading_InvoiceDetail);
                        }
                    }

                    counterInvoiceDetail++;
                }

                #endregion

                break;


                // UpdateMaterialDescriptionSpanish rows are removed by ParteModeloBLL with the
                // integer row id.
                case "UpdateMaterialDescriptionSpanish":

                #region "UpdateMaterialDescriptionSpanish"
                int counterUpdateMaterialDescriptionSpanish= 0, counterStatusUpdateMaterialDescriptionSpanish = 0;
                string statusUpdateMaterialDescriptionSpanish = string.Empty;

                ParteModeloBLL parteModeloBLL = new ParteModeloBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                // The statuses are read again from the second argument on each call; nothing from
                // an earlier call to this method is remembered.
                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterUpdateMaterialDescriptionSpanish].Split('"');

                        // Values outside the Int32 range make Convert.ToInt32 throw
                        // OverflowException, so ids must fit in 32 bits.
                        int iddataMassLoading_UpdateMaterialDescSpanish= Convert.ToInt32(lblStatus[9]);

                        counterStatusUpdateMaterialDescriptionSpanish = idProcessingFile;
                        statusUpdateMaterialDescriptionSpanish = lblStatus[1];

                        // For 'Y' rows only the total counter moves before the delete.
                        if (statusUpdateMaterialDescriptionSpanish == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            parteModeloBLL.DeleteDataMassLoading_UpdateMaterialDescriptionSpanish(iddataMassLoading_UpdateMaterialDescSpanish);
                        }
                        else if (statusUpdateMaterialDescriptionSpanish == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusUpdateMaterialDescriptionSpanish);
                            parteModeloBLL.DeleteDataMassLoading_UpdateMaterialDescriptionSpanish(iddataMassLoading_UpdateMaterialDescSpanish);
                        }
                    }

                    counterUpdateMaterialDescriptionSpanish++;
                }

                #endregion

                break;

                // MaterialSubstitute rows are deleted by
                // MaterialStructureBLL.DeleteDataMassLoading_MaterialSubstitute with the integer
                // id.
                case "MaterialSubstitute":

                #region "MaterialSubstitute"
                int counterMaterialSubstitute= 0, counterStatusMaterialSubstitute = 0;
                string statusMaterialSubstitute = string.Empty;

                // This MaterialStructureBLL is local to this section; the Standard_BOM section
                // declares another instance of the same type under a different name.
                MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterMaterialSubstitute].Split('"');

                        // The row id comes from the fifth quoted value of the current piece, as in
                        // every section.
                        int iddataMassLoading_MaterialSubstitute = Convert.ToInt32(lblStatus[9]);

                        counterStatusMaterialSubstitute = idProcessingFile;
                        statusMaterialSubstitute = lblStatus[1];

                        if (statusMaterialSubstitute == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            materialStructureBLL.DeleteDataMassLoading_MaterialSubstitute(iddataMassLoading_MaterialSubstitute);
                        }
                        else if (statusMaterialSubstitute == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The processed-records update again receives the file id, shared by
                            // all rows of this call.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusMaterialSubstitute);
                            materialStructureBLL.DeleteDataMassLoading_MaterialSubstitute(iddataMassLoading_MaterialSubstitute);
                        }
                    }

                    counterMaterialSubstitute++;
                }

                #endregion

                break;

                // Standard_BOM rows go through a second MaterialStructureBLL instance, calling
                // DeleteDataMassLoadingStandardBOM with the integer id.
                case "Standard_BOM":
                #region "Standard_BOM"
                int counterStandard_BOM = 0, counterStatusStandard_BOM = 0;
                string statusStandard_BOM = string.Empty;

                // A new name is required because materialStructureBLL from the MaterialSubstitute
                // section is in scope but unassigned when this section runs.
                MaterialStructureBLL materialStructureStandardBOMBLL = new MaterialStructureBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // A piece that begins with a quote shifts the values to even indexes, so
                        // index 1 and index 9 would then hold the text between values.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterStandard_BOM].Split('"');

                        int idDataMassLoading_StandardBOM = Convert.ToInt32(lblStatus[9]);

                        counterStatusStandard_BOM = idProcessingFile;
                        statusStandard_BOM = lblStatus[1];

                        // Of the two known statuses, 'Y' is tested first; a text equal to both
                        // resources would always take the 'Y' path.
                        if (statusStandard_BOM == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            materialStructureStandardBOMBLL.DeleteDataMassLoadingStandardBOM(idDataMassLoading_StandardBOM);
                        }
                        else if (statusStandard_BOM == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusStandard_BOM);
                            materialStructureStandardBOMBLL.DeleteDataMassLoadingStandardBOM(idDataMassLoading_StandardBOM);
                        }
                    }

                    counterStandard_BOM++;
                }

                #endregion

                break;

                // Materials rows are deleted by ParteBLL, held in a local named
                // dataMassLoadingMaterial, with the integer id.
                case "Materials":
                #region "Materials"
                int counterMaterials = 0, counterStatusMaterials = 0;
                string statusMaterials = string.Empty;

                ParteBLL dataMassLoadingMaterial = new ParteBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Two non-empty pieces around one empty piece use indexes 0 and 2; index 1
                        // is consumed without a read.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterMaterials].Split('"');

                        int idDataMassLoading_Materials = Convert.ToInt32(lblStatus[9]);

                        counterStatusMaterials = idProcessingFile;
                        statusMaterials = lblStatus[1];

                        if (statusMaterials == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // Deletion happens only after the total-records update for the row has
                            // returned.
                            dataMassLoadingMaterial.DeleteDataMassLoadingMaterial(idDataMassLoading_Materials);
                        }
                        else if (statusMaterials == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusMaterials);
                            dataMassLoadingMaterial.DeleteDataMassLoadingMaterial(idDataMassLoading_Materials);
                        }
                    }

                    counterMaterials++;
                }

                #endregion

                break;

                // MaterialsXSupplierCustomer rows go to
                // PartsXSupplierBLL.DeleteDataMassLoadingMaterialSC with the integer id; this
                // section's locals use the SC suffix.
                case "MaterialsXSupplierCustomer":
                #region "MaterialsXSupplierCustomer"
                int counterMaterialSC = 0, counterStatusMaterialSC = 0;
                string statusMaterialSC = string.Empty;

                PartsXSupplierBLL partsXSupplierBLL = new PartsXSupplierBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The same parse applies here: index 1 gives the status and index 9 gives
                        // the id.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterMaterialSC].Split('"');

                        int iddataMassLoading_MaterialSC = Convert.ToInt32(lblStatus[9]);

                        counterStatusMaterialSC = idProcessingFile;
                        statusMaterialSC = lblStatus[1];

                        // Example: a single piece with status 'Y' and id 5 leads to one total
                        // update and then DeleteDataMassLoadingMaterialSC(5).
                        if (statusMaterialSC == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            partsXSupplierBLL.DeleteDataMassLoadingMaterialSC(iddataMassLoading_MaterialSC);
                        }
                        else if (statusMaterialSC == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // For 'R' rows the file id is passed here before the supplier-customer
                            // row is deleted.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusMaterialSC);
                            partsXSupplierBLL.DeleteDataMassLoadingMaterialSC(iddataMassLoading_MaterialSC);
                        }
                    }

                    counterMaterialSC++;
                }

                #endregion

                break;

                // Order rows are deleted by OrdenBLL.DeleteDataMassLoading_Order using the integer
                // id.
                case "Order":

                #region "Order"
                int counterOrder = 0, counterStatusOrder  = 0;
                string statusOrder = string.Empty;

                OrdenBLL dataMassLoadingOrdersBLL = new OrdenBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The loop never reads past the array, since the counter equals the
                        // foreach position on every pass.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterOrder].Split('"');

                        int idDataMassLoading_Orders = Convert.ToInt32(lblStatus[9]);

                        counterStatusOrder= idProcessingFile;
                        statusOrder = lblStatus[1];

                        // A row matching neither resource string is still parsed for its id but
                        // reaches no BLL call.
                        if (statusOrder == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            dataMassLoadingOrdersBLL.DeleteDataMassLoading_Order(idDataMassLoading_Orders);
                        }
                        else if (statusOrder == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // This runs as many times as there are 'R' rows, always with the same
                            // file id.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusOrder);
                            dataMassLoadingOrdersBLL.DeleteDataMassLoading_Order(idDataMassLoading_Orders);
                        }
                    }

                    counterOrder++;
                }

                #endregion

                break;

                // OrderDetail rows are deleted by
                // OrdenDetalleBLL.DeleteDataMassLoading_OrderDetail with the integer id.
                case "OrderDetail":
                #region "OrderDetail"
                int counterOrderDetail = 0, counterStatusOrderDetail= 0;
                string statusOrderDetail= string.Empty;

                OrdenDetalleBLL dataMassLoadingOrderDetailBLL = new OrdenDetalleBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Each non-empty piece is split independently, so one malformed piece
                        // fails only when the loop reaches it, after earlier rows were deleted.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterOrderDetail].Split('"');

                        int idDataMassLoading_OrderDetail= Convert.ToInt32(lblStatus[9]);

                        counterStatusOrderDetail= idProcessingFile;
                        statusOrderDetail= lblStatus[1];

                        // As elsewhere, the status decides only the counter calls; both recognized
                        // statuses end in deletion.
                        if (statusOrderDetail== Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            dataMassLoadingOrderDetailBLL.DeleteDataMassLoading_OrderDetail(idDataMassLoading_OrderDetail);
                        }
                        else if (statusOrderDetail== Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusOrderDetail);
                            dataMassLoadingOrderDetailBLL.DeleteDataMassLoading_OrderDetail(idDataMassLoading_OrderDetail);
                        }
                    }

                    counterOrderDetail++;
                }

                #endregion

                break;

                // InventarioFisico rows are deleted through InventoryReportBLL using the integer
                // id; from here on the section locals are declared first and zeroed on separate
                // lines, with the same effect as initialized declarations.
                case "InventarioFisico":
                #region "InventarioFisico"

                int counterInventarioFisico;
                int counterStatusInventarioFisico;
                string statusInventarioFisico;
                counterInventarioFisico = 0;
                counterStatusInventarioFisico = 0;
                statusInventarioFisico = string.Empty;




                // The local has the same name as its type; C# resolves the member call below
                // through this instance.
                InventoryReportBLL InventoryReportBLL = new InventoryReportBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The status and id offsets are the same as in all other sections, so one
                        // markup format serves every process type.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterInventarioFisico].Split('"');

                        int idDataMassLoading_InventarioFisico = Convert.ToInt32(lblStatus[9]);

                        counterStatusInventarioFisico = idProcessingFile;
                        statusInventarioFisico = lblStatus[1];

                        // On 'Y' the delete call resolves to the instance method of the local
                        // named InventoryReportBLL.
                        if (statusInventarioFisico == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            InventoryReportBLL.DeleteDataMassLoading_InventarioFisico(idDataMassLoading_InventarioFisico);
                        }
                        else if (statusInventarioFisico == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusInventarioFisico);
                            InventoryReportBLL.DeleteDataMassLoading_InventarioFisico(idDataMassLoading_InventarioFisico);
                        }
                    }

                    counterInventarioFisico++;
                }
                #endregion

                break;

                // UnitsOfMeasure rows are removed by
                // UnitMeasureBLL.DeleteDataMassLoading_UnitsOfMeasure with the integer id;
                // String.Empty here is the same value as string.Empty.
                case "UnitsOfMeasure":
                #region "UnitsOfMeasure"

                int counterUnitsOfMeasure;
                int counterStatusUnitsOfMeasure;
                string statusUnitsOfMeasure;
                counterUnitsOfMeasure = 0;
                counterStatusUnitsOfMeasure = 0;
                statusUnitsOfMeasure = String.Empty;



                // As in the previous section, the local shares its type's name and the delete
                // below goes through this instance.
                UnitMeasureBLL UnitMeasureBLL = new UnitMeasureBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The counter was zeroed just above, so the first piece is read at index
                        // 0.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterUnitsOfMeasure].Split('"');

                        int idDataMassLoading_UnitsOfMeasure = Convert.ToInt32(lblStatus[9]);

                        counterStatusUnitsOfMeasure = idProcessingFile;
                        statusUnitsOfMeasure = lblStatus[1];

                        if (statusUnitsOfMeasure == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            UnitMeasureBLL.DeleteDataMassLoading_UnitsOfMeasure(idDataMassLoading_UnitsOfMeasure);
                        }
                        else if (statusUnitsOfMeasure == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The file id from the first argument drives this update for every 'R'
                            // row.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusUnitsOfMeasure);
                            UnitMeasureBLL.DeleteDataMassLoading_UnitsOfMeasure(idDataMassLoading_UnitsOfMeasure);
                        }
                    }

                    counterUnitsOfMeasure++;
                }
                #endregion

                break;

                // UOMConversions rows are deleted by
                // ConversionesUnidadesMedidaBLL.DeleteDataMassLoading_UOMConversions with the
                // integer id.
                case "UOMConversions":
                #region "UOMConversions"

                int counterUOMConversions;
                int counterStatusUOMConversions;
                string statusUOMConversions;
                counterUOMConversions = 0;
                counterStatusUOMConversions = 0;
                statusUOMConversions = String.Empty;



                ConversionesUnidadesMedidaBLL UOMConversionBLL = new ConversionesUnidadesMedidaBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // This is the same per-piece parse used in every section, applied to the
                        // current status entry.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterUOMConversions].Split('"');

                        int idDataMassLoading_UOMConversions = Convert.ToInt32(lblStatus[9]);

                        counterStatusUOMConversions = idProcessingFile;
                        statusUOMConversions = lblStatus[1];

                        // With statuses R, R and Y, the total counter is updated three times and
                        // the processed counter twice before or between the three deletes.
                        if (statusUOMConversions == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            UOMConversionBLL.DeleteDataMassLoading_UOMConversions(idDataMassLoading_UOMConversions);
                        }
                        else if (statusUOMConversions == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusUOMConversions);
                            UOMConversionBLL.DeleteDataMassLoading_UOMConversions(idDataMassLoading_UOMConversions);
                        }
                    }

                    counterUOMConversions++;
                }
                #endregion

                break;

                // PrepedimentoHeader rows are deleted by
                // PedimentoBLL.DeleteDataMassLoading_PrepedimentoHeader with the integer id.
                case "PrepedimentoHeader":
                #region "PrepedimentoHeader"

                int counterPrepedimentoHeader;
                int counterStatusPrepedimentoHeader;
                string statusPrepedimentoHeader;
                counterPrepedimentoHeader = 0;
                counterStatusPrepedimentoHeader = 0;
                statusPrepedimentoHeader = string.Empty;



                PedimentoBLL prepedimentoHeaderBLL = new PedimentoBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // A trailing '|' adds a final empty piece; the increment still runs for
                        // it, and the loop then ends.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterPrepedimentoHeader].Split('"');

                        int idDataMassLoading_PrepedimentoHeader = Convert.ToInt32(lblStatus[9]);

                        counterStatusPrepedimentoHeader = idProcessingFile;
                        statusPrepedimentoHeader = lblStatus[1];

                        // For 'Y' the header row is removed after one total update.
                        if (statusPrepedimentoHeader == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            prepedimentoHeaderBLL.DeleteDataMassLoading_PrepedimentoHeader(idDataMassLoading_PrepedimentoHeader);
                        }
                        else if (statusPrepedimentoHeader == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusPrepedimentoHeader);
                            prepedimentoHeaderBLL.DeleteDataMassLoading_PrepedimentoHeader(idDataMassLoading_PrepedimentoHeader);
                        }
                    }

                    counterPrepedimentoHeader++;
                }
                #endregion

                break;

                // TransferProof rows are deleted by
                // TransferProofBLL.DeleteDataMassLoading_TransferProof; the same BLL type also
                // serves the Detail and Settling sections through other delete methods.
                case "TransferProof":
                #region "TransferProof"

                int counterTransferProof;
                int counterStatusTransferProof;
                string statusTransferProof;
                counterTransferProof = 0;
                counterStatusTransferProof = 0;
                statusTransferProof = string.Empty;



                TransferProofBLL transferProofBLL = new TransferProofBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The row markup comes from the second argument and never from the first.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterTransferProof].Split('"');

                        // This loop-local name is reused by the TransferProofDetail and
                        // TransferProofSettling sections, which their separate block scopes allow.
                        int idDataMassLoading_TransferProof = Convert.ToInt32(lblStatus[9]);

                        counterStatusTransferProof = idProcessingFile;
                        statusTransferProof = lblStatus[1];

                        if (statusTransferProof == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            transferProofBLL.DeleteDataMassLoading_TransferProof(idDataMassLoading_TransferProof);
                        }
                        else if (statusTransferProof == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The 'R' branch adds the processed-records update, with the file id,
                            // before the delete.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusTransferProof);
                            transferProofBLL.DeleteDataMassLoading_TransferProof(idDataMassLoading_TransferProof);
                        }
                    }

                    counterTransferProof++;
                }
                #endregion

                break;

                // TransferProofDetail rows go through a separate TransferProofBLL instance and its
                // DeleteDataMassLoading_TransferProofDetail method.
                case "TransferProofDetail":
                #region "TransferProofDetail"

                int counterTransferProofDetail;
                int counterStatusTransferProofDetail;
                string statusTransferProofDetail;
                counterTransferProofDetail = 0;
                counterStatusTransferProofDetail = 0;
                statusTransferProofDetail = string.Empty;



                // A new local name is needed because transferProofBLL from the TransferProof
                // section is unassigned here.
                TransferProofBLL transferProofDetailBLL = new TransferProofBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterTransferProofDetail].Split('"');

                        // The id variable is named for TransferProof but carries this section's
                        // detail row id into the detail delete.
                        int idDataMassLoading_TransferProof = Convert.ToInt32(lblStatus[9]);

                        counterStatusTransferProofDetail = idProcessingFile;
                        statusTransferProofDetail = lblStatus[1];

                        if (statusTransferProofDetail == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // Only the delete method differs from the TransferProof section; the
                            // counter calls are identical.
                            transferProofDetailBLL.DeleteDataMassLoading_TransferProofDetail(idDataMassLoading_TransferProof);
                        }
                        else if (statusTransferProofDetail == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusTransferProofDetail);
                            transferProofDetailBLL.DeleteDataMassLoading_TransferProofDetail(idDataMassLoading_TransferProof);
                        }
                    }

                    counterTransferProofDetail++;
                }
                #endregion

                break;

                // Partidas rows are deleted by
                // DataMassLoading_PartidasBLL.DeleteDataMassLoading_Partidas with the integer id.
                case "Partidas":
                #region "Partidas"

                int counterPartidas;
                int counterStatusPartidas;
                string statusPartidas;
                counterPartidas = 0;
                counterStatusPartidas = 0;
                statusPartidas = string.Empty;



                DataMassLoading_PartidasBLL partidasDataMassLoadingBLL = new DataMassLoading_PartidasBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The same piece is read here that grvdadySV holds, because the index and
                        // the foreach stay aligned.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterPartidas].Split('"');

                        int idDataMassLoading_Partidas = Convert.ToInt32(lblStatus[9]);

                        counterStatusPartidas= idProcessingFile;
                        statusPartidas = lblStatus[1];

                        // Three pieces with statuses other, other and 'Y' lead to one total update
                        // and one delete, for the third row only.
                        if (statusPartidas == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            partidasDataMassLoadingBLL.DeleteDataMassLoading_Partidas(idDataMassLoading_Partidas);
                        }
                        else if (statusPartidas == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusPartidas);
                            partidasDataMassLoadingBLL.DeleteDataMassLoading_Partidas(idDataMassLoading_Partidas);
                        }
                    }

                    counterPartidas++;
                }
                #endregion

                break;

                // Entities rows are deleted by EntidadBLL.DeleteDataMassLoading_Entities with the
                // integer id.
                case "Entities":
                #region "Entities"

                int counterEntities;
                int counterStatusEntities;
                string statusEntities;
                counterEntities = 0;
                counterStatusEntities = 0;
                statusEntities = string.Empty;



                EntidadBLL entitiesDataMassLoadingBLL = new EntidadBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterEntities].Split('"');

                        // A parse failure here leaves all rows from earlier passes already deleted
                        // and all later ones untouched.
                        int idDataMassLoading_Entities = Convert.ToInt32(lblStatus[9]);

                        counterStatusEntities = idProcessingFile;
                        statusEntities = lblStatus[1];

                        if (statusEntities == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            entitiesDataMassLoadingBLL.DeleteDataMassLoading_Entities(idDataMassLoading_Entities);
                        }
                        else if (statusEntities == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // Here too the processed counter call precedes the delete and takes
                            // the file id.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusEntities);
                            entitiesDataMassLoadingBLL.DeleteDataMassLoading_Entities(idDataMassLoading_Entities);
                        }
                    }

                    counterEntities++;
                }
                #endregion

                break;

                // Locations rows are deleted by UbicacionBLL.DeleteDataMassLoading_Locations with
                // the integer id.
                case "Locations":
                #region "Locations"

                int counterLocations;
                int counterStatusLocations;
                string statusLocations;

                counterLocations = 0;
                counterStatusLocations = 0;
                statusLocations = string.Empty;
             

                UbicacionBLL locationsDataMassLoadingBLL = new UbicacionBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Each entry must have the status first and the id as the fifth quoted
                        // value, as in every other section.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterLocations].Split('"');

                        int idDataMassLoading_Locations = Convert.ToInt32(lblStatus[9]);

                        counterStatusLocations = idProcessingFile;
                        statusLocations = lblStatus[1];

                        // Only a 'Y' or 'R' status leads to any database work for a location row.
                        if (statusLocations == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            locationsDataMassLoadingBLL.DeleteDataMassLoading_Locations(idDataMassLoading_Locations);
                        }
                        else if (statusLocations == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusLocations);
                            locationsDataMassLoadingBLL.DeleteDataMassLoading_Locations(idDataMassLoading_Locations);
                        }
                    }

                    counterLocations++;
                }
                #endregion

                break;

                // TransferProofSettling rows use a third TransferProofBLL instance and its
                // DeleteDataMassLoading_TransferProofSettling method.
                case "TransferProofSettling":
                #region "TransferProofSettling"

                int counterTransferProofSettling;
                int counterStatusTransferProofSettling;
                string statusTransferProofSettling;
                counterTransferProofSettling = 0;
                counterStatusTransferProofSettling = 0;
                statusTransferProofSettling = string.Empty;



                // A separate name keeps this instance apart from the two TransferProofBLL locals
                // declared in earlier sections.
                TransferProofBLL transferProofSettlingBLL = new TransferProofBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterTransferProofSettling].Split('"');

                        // Again named for TransferProof, this local holds the settling row id
                        // passed to the settling delete.
                        int idDataMassLoading_TransferProof = Convert.ToInt32(lblStatus[9]);

                        counterStatusTransferProofSettling= idProcessingFile;
                        statusTransferProofSettling = lblStatus[1];

                        if (statusTransferProofSettling == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            transferProofSettlingBLL.DeleteDataMassLoading_TransferProofSettling(idDataMassLoading_TransferProof);
                        }
                        else if (statusTransferProofSettling== Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The update receives the file id and runs before the settling row is
                            // deleted.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusTransferProofSettling);
                            transferProofSettlingBLL.DeleteDataMassLoading_TransferProofSettling(idDataMassLoading_TransferProof);
                        }
                    }

                    counterTransferProofSettling++;
                }
                #endregion

                break;

                // ComentariosXPartida rows are deleted by
                // PedimentoDetailNoteBLL.DeleteDataMassLoading_ComentariosXPartida with the
                // integer id.
                case "ComentariosXPartida":
                #region "ComentariosXPartida"

                int counterComentariosXPartida;
                int counterStatusComentariosXPartida;
                string statusComentariosXPartida;
                counterComentariosXPartida = 0;
                counterStatusComentariosXPartida = 0;
                statusComentariosXPartida = string.Empty;



                PedimentoDetailNoteBLL comentariosXPartidaDataMassLoadingBLL = new PedimentoDetailNoteBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // An entry with exactly nine quote characters splits into ten pieces, just
                        // enough for index 9.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterComentariosXPartida].Split('"');

                        int idDataMassLoading_ComentariosXPartida = Convert.ToInt32(lblStatus[9]);

                        counterStatusComentariosXPartida = idProcessingFile;
                        statusComentariosXPartida = lblStatus[1];

                        // Status tests are plain string equality on the quoted text at index 1.
                        if (statusComentariosXPartida == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            comentariosXPartidaDataMassLoadingBLL.DeleteDataMassLoading_ComentariosXPartida(idDataMassLoading_ComentariosXPartida);
                        }
                        else if (statusComentariosXPartida == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusComentariosXPartida);
                            comentariosXPartidaDataMassLoadingBLL.DeleteDataMassLoading_ComentariosXPartida(idDataMassLoading_ComentariosXPartida);
                        }
                    }

                    counterComentariosXPartida++;
                }
                #endregion

                break;

                // InfoLayoutSAAIM3FTP rows are deleted by
                // InfoLayoutSAAIM3FTPBLL.DeleteDataMassLoading_InfoLayoutSAAIM3FTP with the
                // integer id.
                case "InfoLayoutSAAIM3FTP":
                #region "InfoLayoutSAAIM3FTP"

                int counterInfoLayoutSAAIM3FTP;
                int counterStatusInfoLayoutSAAIM3FTP;
                string statusInfoLayoutSAAIM3FTP;
                counterInfoLayoutSAAIM3FTP = 0;
                counterStatusInfoLayoutSAAIM3FTP = 0;
                statusInfoLayoutSAAIM3FTP = string.Empty;



                InfoLayoutSAAIM3FTPBLL infoLayoutSAAIM3DataMassLoadingBLL = new InfoLayoutSAAIM3FTPBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The counter advances on every element, so the index used here matches
                        // the current foreach element.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterInfoLayoutSAAIM3FTP].Split('"');

                        int idDataMassLoading_InfoLayoutSAAIM3FTP = Convert.ToInt32(lblStatus[9]);

                        counterStatusInfoLayoutSAAIM3FTP = idProcessingFile;
                        statusInfoLayoutSAAIM3FTP = lblStatus[1];

                        if (statusInfoLayoutSAAIM3FTP == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            infoLayoutSAAIM3DataMassLoadingBLL.DeleteDataMassLoading_InfoLayoutSAAIM3FTP(idDataMassLoading_InfoLayoutSAAIM3FTP);
                        }
                        else if (statusInfoLayoutSAAIM3FTP == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The processed counter is updated for the file before this row's
                            // delete.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusInfoLayoutSAAIM3FTP);
                            infoLayoutSAAIM3DataMassLoadingBLL.DeleteDataMassLoading_InfoLayoutSAAIM3FTP(idDataMassLoading_InfoLayoutSAAIM3FTP);
                        }
                    }

                    counterInfoLayoutSAAIM3FTP++;
                }
                #endregion

                break;

                // InvoiceXImportExportForm rows are deleted by
                // InvoiceXImportExportFormBLL.DeleteDataMassLoading_InvoiceXImportExportForm with
                // the integer id.
                case "InvoiceXImportExportForm":
                #region "InvoiceXImportExportForm"

                int counterInvoiceXImportExportForm;
                int counterStatusInvoiceXImportExportForm;
                string statusInvoiceXImportExportForm;
                counterInvoiceXImportExportForm = 0;
                counterStatusInvoiceXImportExportForm = 0;
                statusInvoiceXImportExportForm = string.Empty;



                InvoiceXImportExportFormBLL invoiceXImportExportFormBLL = new InvoiceXImportExportFormBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterInvoiceXImportExportForm].Split('"');

                        // Leading or trailing spaces inside the quotes are accepted by
                        // Convert.ToInt32; letters are not.
                        int idDataMassLoading_InvoiceXImportExportForm = Convert.ToInt32(lblStatus[9]);

                        counterStatusInvoiceXImportExportForm = idProcessingFile;
                        statusInvoiceXImportExportForm = lblStatus[1];

                        // A row is deleted only when its status text equals one of the two
                        // resource strings.
                        if (statusInvoiceXImportExportForm == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            invoiceXImportExportFormBLL.DeleteDataMassLoading_InvoiceXImportExportForm(idDataMassLoading_InvoiceXImportExportForm);
                        }
                        else if (statusInvoiceXImportExportForm == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusInvoiceXImportExportForm);
                            invoiceXImportExportFormBLL.DeleteDataMassLoading_InvoiceXImportExportForm(idDataMassLoading_InvoiceXImportExportForm);
                        }
                    }

                    counterInvoiceXImportExportForm++;
                }
                #endregion

                break;

                // FacturaPedimentoA24 rows reuse the FacturaBLL type from the Invoice section but
                // call DeleteDataMassLoading_FacturaPedimentoA24 on a separate instance.
                case "FacturaPedimentoA24":
                #region "FacturaPedimentoA24"

                int counterFacturaPedimentoA24;
                int counterStatusFacturaPedimentoA24;
                string statusFacturaPedimentoA24;
                counterFacturaPedimentoA24 = 0;
                counterStatusFacturaPedimentoA24 = 0;
                statusFacturaPedimentoA24 = string.Empty;



                // A distinct name is required because invoiceBLL from the Invoice section is not
                // assigned on this path.
                FacturaBLL FacturaPedimentoA24BLL = new FacturaBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterFacturaPedimentoA24].Split('"');

                        // The integer id goes straight into the FacturaPedimentoA24 delete.
                        int idDataMassLoading_FacturaPedimentoA24 = Convert.ToInt32(lblStatus[9]);

                        counterStatusFacturaPedimentoA24 = idProcessingFile;
                        statusFacturaPedimentoA24 = lblStatus[1];

                        if (statusFacturaPedimentoA24 == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            FacturaPedimentoA24BLL.DeleteDataMassLoading_FacturaPedimentoA24(idDataMassLoading_FacturaPedimentoA24);
                        }
                        else if (statusFacturaPedimentoA24 == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // For 'R' rows the processed-records update runs once per row before
                            // the delete.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusFacturaPedimentoA24);
                            FacturaPedimentoA24BLL.DeleteDataMassLoading_FacturaPedimentoA24(idDataMassLoading_FacturaPedimentoA24);
                        }
                    }

                    counterFacturaPedimentoA24++;
                }
                #endregion

                break;

                // NumerosPedimento rows are deleted by
                // DataMassLoading_NumeroPedimentoBLL.DeleteDML_NumerosPedimentos with the integer
                // id.
                case "NumerosPedimento":
                #region "NumerosPedimento"

                int counterNumerosPedimento;
                int counterStatusNumerosPedimento;
                string statusNumerosPedimento;
                counterNumerosPedimento = 0;
                counterStatusNumerosPedimento = 0;
                statusNumerosPedimento = string.Empty;



                DataMassLoading_NumeroPedimentoBLL NumeroPedimentoDataMassLoadingBLL = new DataMassLoading_NumeroPedimentoBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // Split keeps empty strings between adjacent quotes, so "" inside an entry
                        // still takes its own index slot.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterNumerosPedimento].Split('"');

                        int idDataMassLoading_NumerosPedimentos = Convert.ToInt32(lblStatus[9]);

                        counterStatusNumerosPedimento = idProcessingFile;
                        statusNumerosPedimento = lblStatus[1];

                        // 'Y' rows get one total update and then DeleteDML_NumerosPedimentos.
                        if (statusNumerosPedimento == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            NumeroPedimentoDataMassLoadingBLL.DeleteDML_NumerosPedimentos(idDataMassLoading_NumerosPedimentos);
                        }
                        else if (statusNumerosPedimento == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusNumerosPedimento);
                            NumeroPedimentoDataMassLoadingBLL.DeleteDML_NumerosPedimentos(idDataMassLoading_NumerosPedimentos);
                        }
                    }

                    counterNumerosPedimento++;
                }
                #endregion

                break;

                // IdentificadoresXFraccion rows are deleted by
                // DataMassLoading_IdentificadoresXFraccionBLL.DeleteDML_IdentificadoresXFraccion;
                // this section's locals are named ContadoresXFraccion.
                case "IdentificadoresXFraccion":
                #region "IdentificadoresXFraccion"

                int counterContadoresXFraccion;
                int counterStatusContadoresXFraccion;
                string statusContadoresXFraccion;
                counterContadoresXFraccion = 0;
                counterStatusContadoresXFraccion  = 0;
                statusContadoresXFraccion = string.Empty;



                DataMassLoading_IdentificadoresXFraccionBLL IdentificadoresXFraccionDataMassLoadingBLL = new DataMassLoading_IdentificadoresXFraccionBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // The index counter named counterContadoresXFraccion plays the same role
                        // as the index counters of the other sections.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterContadoresXFraccion].Split('"');

                        int idDataMassLoading_ContadoresXFraccion = Convert.ToInt32(lblStatus[9]);

                        counterStatusContadoresXFraccion = idProcessingFile;
                        statusContadoresXFraccion  = lblStatus[1];

                        if (statusContadoresXFraccion  == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            IdentificadoresXFraccionDataMassLoadingBLL.DeleteDML_IdentificadoresXFraccion(idDataMassLoading_ContadoresXFraccion);
                        }
                        else if (statusContadoresXFraccion  == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // The counter variable passed here holds the file id, set on each
                            // non-empty pass.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusContadoresXFraccion );
                            IdentificadoresXFraccionDataMassLoadingBLL.DeleteDML_IdentificadoresXFraccion(idDataMassLoading_ContadoresXFraccion);
                        }
                    }

                    counterContadoresXFraccion++;
                }
                #endregion

                break;

                // NormasXFraccion rows are deleted by
                // DataMassLoading_NormasXFraccionBLL.DeleteDML_NormasXFraccion with the integer
                // id.
                case "NormasXFraccion":
                #region "NormasXFraccion"

                int counterNormasXFraccion;
                int counterStatusNormasXFraccion;
                string statusNormasXFraccion;
                counterNormasXFraccion = 0;
                counterStatusNormasXFraccion  = 0;
                statusNormasXFraccion = string.Empty;



                // The local is named NormasXFraccionBLL while its type carries the
                // DataMassLoading_ prefix, so the call below goes through this instance.
                DataMassLoading_NormasXFraccionBLL NormasXFraccionBLL= new DataMassLoading_NormasXFraccionBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterNormasXFraccion].Split('"');

                        int idDataMassLoading_NormasXFraccion = Convert.ToInt32(lblStatus[9]);

                        counterStatusNormasXFraccion = idProcessingFile;
                        statusNormasXFraccion  = lblStatus[1];

                        // A status outside the two recognized texts leaves the row staged and
                        // uncounted.
                        if (statusNormasXFraccion  == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            NormasXFraccionBLL.DeleteDML_NormasXFraccion(idDataMassLoading_NormasXFraccion);
                        }
                        else if (statusNormasXFraccion  == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusNormasXFraccion );
                            NormasXFraccionBLL.DeleteDML_NormasXFraccion(idDataMassLoading_NormasXFraccion);
                        }
                    }

                    counterNormasXFraccion++;
                }
                #endregion

                break;

                // FraccionesxMateriales rows are deleted by
                // DataMassLoading_FraccionesxMaterialesBLL.DeleteDML_FraccionesxMateriales with
                // the integer id.
                case "FraccionesxMateriales":
                #region "FraccionesxMateriales"

                int counterFraccionesxMateriales;
                int counterStatusFraccionesxMateriales;
                string statusFraccionesxMateriales;
                counterFraccionesxMateriales = 0;
                counterStatusFraccionesxMateriales = 0;
                statusFraccionesxMateriales = string.Empty;



                DataMassLoading_FraccionesxMaterialesBLL FraccionesxMaterialesBLL= new DataMassLoading_FraccionesxMaterialesBLL(getLoginInfo());
                updateProcessingFilesBLL = new ProcessingFilesBLL(getLoginInfo());

                foreach (string grvdadySV in grdToDeleteProcessingFileStatus)
                {
                    if (!string.IsNullOrEmpty(grvdadySV))
                    {

                        // As in every section, a missing id or status position throws here and
                        // ends the whole request.
                        string[] lblStatus = grdToDeleteProcessingFileStatus[counterFraccionesxMateriales].Split('"');

                        int idDataMassLoading_FraccionesxMateriales = Convert.ToInt32(lblStatus[9]);

                        counterStatusFraccionesxMateriales = idProcessingFile;
                        statusFraccionesxMateriales  = lblStatus[1];

                        // For a 'Y' row, one total update precedes
                        // DeleteDML_FraccionesxMateriales.
                        if (statusFraccionesxMateriales  == Urls.StatusSemaphoreResource('Y'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            FraccionesxMaterialesBLL.DeleteDML_FraccionesxMateriales(idDataMassLoading_FraccionesxMateriales);
                        }
                        else if (statusFraccionesxMateriales  == Urls.StatusSemaphoreResource('R'))
                        {
                            updateProcessingFilesBLL.UpdateProcessingFileTotalRecords(processingFileDetails);
                            // For an 'R' row, the processed-records update for the file runs
                            // between the total update and the delete.
                            updateProcessingFilesBLL.UpdateProcessingFileProcessedRecords(counterStatusFraccionesxMateriales);
                            FraccionesxMaterialesBLL.DeleteDML_FraccionesxMateriales(idDataMassLoading_FraccionesxMateriales);
                        }
                    }

                    counterFraccionesxMateriales++;
                }
                #endregion

                // After this section control leaves the switch and the method returns; no count of
                // deleted rows is reported to the caller.
                break;
            }

            #endregion
        }
    }
}
