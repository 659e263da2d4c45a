/*
 * Shows the rows recorded for one processing file, each with a status and log message, in a grid
 * chosen by the file's process type. searchTables reads the file id held by stcProgressBar and
 * loads the processing file record for its ProcessType. It then switches on that text to a
 * business-layer object that returns the file's rows. Each branch marks the rows in place from
 * IsValid and LogMessage, passes the list and the txbSearch text to a type-specific fill method,
 * and writes the current time into lblLogRefreshed. State is shared only through these page
 * controls, so stcProgressBar must hold the file id before searchTables runs.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.ReportingServices;
using System.Net.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilds the log grid for the processing file whose id stcProgressBar holds. It returns
        /// nothing and works through side effects: the grid filled by the chosen fill method, and
        /// the text of lblLogRefreshed. Rows are changed in place before the fill call, so each
        /// fill method receives rows whose Status, LogMessage and, for failing rows, CanDeleted are
        /// already set. A ProcessType that matches no case label, including null, runs no branch.
        /// The grid and the refresh label then keep what they showed before.
        /// </summary>
        private void searchTables()
        {
            // One login info object is fetched here and passed to every business object built
            // below. The two exceptions are Partidas, which reads LoginInfo.CurrentLoginInfo, and
            // ComentariosXPartida, which calls getLoginInfo again.
            var loginInfo = getLoginInfo();
            var _securityBLL = new SecurityBLL(loginInfo);
            var _processingFilesBLL = new ProcessingFilesBLL(loginInfo);
            // The processing file record is looked up before the switch for any id value,
            // including zero, because only its ProcessType decides which business object and fill
            // method apply. Each branch re-reads the id from stcProgressBar itself. The returned
            // object is dereferenced at the switch without a null check, so this lookup must
            // return an object.
            var _processingFile = _processingFilesBLL.GetProcessingFile(new ProcessingFilesFinder()
            {
                IdProcessingFile = stcProgressBar.IdProcessingFile,
                Culture = loginInfo.Culture
            });

            // Matching uses the exact, case-sensitive ProcessType text, so each label must equal
            // the stored value character for character. Locals declared directly under a case
            // label are scoped to the whole switch block. For that reason the four unguarded
            // branches use searchText2 to searchText5: a second searchText at that level would
            // clash with the ones declared inside the guarded if blocks and would not compile.
            switch (_processingFile.ProcessType)
            {
                // Actual BOM rows. This is one of nine branches that always replace a valid row's
                // message with the generic valid text, whatever the business layer returned. The
                // others are ConsumptionOrders, InventoryAdjusments, MaterialVariances,
                // PartsByProductionLine, MaterialTargetQuantities, PartsGroup, MaterialGroup and
                // Standard_BOM.
                case "Actual_BOM":
                    // An id of zero or less skips the branch. No query runs, the grid keeps its
                    // previous contents, and lblLogRefreshed is not updated.
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _materialStructureActualBLL = new MaterialStructureActualBLL(loginInfo);
                        // The search box text is read once per refresh and only forwarded,
                        // together with the rows, to the fill method.
                        var searchText = txbSearch.Text;
                        // The id is passed as a plain integer here; many other branches wrap it in
                        // a row-type object whose only member set is IdProcessingFile.
                        var dataMassLoadingActuaBOM = _materialStructureActualBLL.SelectDataMassLoadingByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        // Setting properties through the foreach variable compiles only because
                        // the rows are reference types, so each change stays on the object held in
                        // the list. That same list is then handed to the grid.
                        foreach (var item in dataMassLoadingActuaBOM)
                        {
                            // Each row ends in one of three states. Valid rows get 'G'. Invalid
                            // rows with no message get 'Y' and the pending text. Invalid rows that
                            // carry a message get 'R' and keep that message. Example: rows (valid,
                            // null), (invalid, null) and (invalid, "qty missing") end as G with
                            // the valid text, Y with the pending text, and R with "qty missing".
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // This overwrite discards any message stored on a valid row. A
                                // valid row that came back with "warning: rounded" still shows
                                // only the generic valid text.
                                item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // The test is IsNullOrEmpty, not IsNullOrWhiteSpace. A message of
                                // a single space therefore counts as present, and the row takes
                                // the 'R' path with that blank-looking message kept.
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Only rows that failed validation are marked deletable. The
                                    // valid path never touches CanDeleted, so valid rows keep
                                    // whatever value the business layer loaded.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // LogMessage is left exactly as loaded, so the grid shows the
                                    // message the business layer recorded for the rejected row.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // The grid is filled before the label is written. If filling throws,
                        // lblLogRefreshed keeps its earlier time.
                        fillActualBOMGrid(dataMassLoadingActuaBOM, searchText);
                        // The current time replaces every "###" in the localized LogRefreshed
                        // text; a translation without that marker shows no time. DateTime.Now
                        // already has local kind, so ToLocalTime returns it unchanged, and
                        // ToString formats it with the current thread culture.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Consumption order rows use the same id guard, the same overwrite of valid
                // messages and the same fill-then-label order as Actual_BOM.
                case "ConsumptionOrders":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _consumptionOrderBLL = new ConsumptionOrderBLL(loginInfo);
                        var searchText = txbSearch.Text;
                        // The id goes in through a new DataMassLoading_ConsumptionsOrder on which
                        // only IdProcessingFile is set; its other members keep their defaults.
                        var dataMassLoadingConsumptionOrders = _consumptionOrderBLL.SelectDataMassLoadingByIdProcessFile(new DataMassLoading_ConsumptionsOrder() { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        foreach (var item in dataMassLoadingConsumptionOrders)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // A valid consumption order row loses any stored message, since
                                // the generic valid text is assigned unconditionally.
                                item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // Example: an invalid row with LogMessage "" is treated like one
                                // with null. It gets 'Y', the pending text, and CanDeleted true.
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // A pending row, meaning invalid with no message yet, is
                                    // offered for deletion just like a rejected one.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // fillConsumptionsOrderGrid receives the rows already marked; the label is
                        // written only after it returns.
                        fillConsumptionsOrderGrid(dataMassLoadingConsumptionOrders, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Inventory adjustment rows. The case label text must equal the stored ProcessType
                // exactly as written for this branch to run.
                case "InventoryAdjusments":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _inventoryAdjustmentBLL = new InventoryAdjustmentBLL(loginInfo);
                        var searchText = txbSearch.Text;
                        // The lookup takes a DataMassLoading_InventoryAdjustments carrying only
                        // the id.
                        var dataMassLoadingInventoryAdjustment = _inventoryAdjustmentBLL.SelectDMLInventoryAdjusmentsByIdProcessinFile(new DataMassLoading_InventoryAdjustments() { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        foreach (var item in dataMassLoadingInventoryAdjustment)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid inventory adjustment rows always end with the generic
                                // valid text.
                                item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Rows take the pending path only when IsValid is false and
                                    // the message is null or "".
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // A rejected adjustment row keeps its recorded reason and is
                                    // marked deletable.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // The grid is filled before the label, so a failure here leaves the
                        // previous refresh time in place.
                        fillInventoryAdjustmentsGrid(dataMassLoadingInventoryAdjustment, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Material variance rows, guarded by the id and using the overwrite rule for valid
                // rows.
                case "MaterialVariances":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _materialVariancesBLL = new MaterialVariancesBLL(loginInfo);
                        var searchText = txbSearch.Text;
                        // The list is named plainly dataMassLoading. This is possible because it
                        // sits inside this branch's own if block and cannot collide with the same
                        // name elsewhere in the switch.
                        var dataMassLoading = _materialVariancesBLL.SelectDMLMaterialVariancesByIdProcessingFile(new DataMassLoading_MaterialVariances() { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        foreach (var item in dataMassLoading)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Any message on a valid variance row is replaced here.
                                item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // The pending row becomes deletable before any message has
                                    // been recorded for it.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // fillMaterialVariancesGrid receives the marked list, then the label is
                        // written.
                        fillMaterialVariancesGrid(dataMassLoading, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Parts by production line is the first of four branches with no id guard. For an
                // id of zero or less the query still runs, the grid is refilled with whatever the
                // business layer returns for that id, and the label is written.
                case "PartsByProductionLine":
                    // These locals sit directly in the switch section, so their scope is the whole
                    // switch block. No other case may declare a local named
                    // _partsByProductionLineBLL, searchText2 or dataPartsByProductionLineBLL.
                    var _partsByProductionLineBLL = new PartsByProductionLinesBLL(loginInfo);
                    var searchText2 = txbSearch.Text;
                    // The lookup object carries only IdProcessingFile, copied as is from
                    // stcProgressBar.
                    var dataPartsByProductionLineBLL = _partsByProductionLineBLL.SelectPartsByProductionLineIdProcessingFile(new DataMassLoading_PartsByProductionLine() { IdProcessingFile = stcProgressBar.IdProcessingFile });

                    foreach (var item in dataPartsByProductionLineBLL)
                    {
                        if (item.IsValid)
                        {
                            item.Status = Tools.Urls.StatusSemaphoreResource('G');
                            // Valid rows in this unguarded branch also have their stored message
                            // replaced.
                            item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(item.LogMessage))
                            {
                                // For example, an invalid row whose LogMessage is null is shown
                                // with 'Y' and the pending text.
                                item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                item.CanDeleted = true;
                            }
                            else
                            {
                                // A non-empty message on an invalid row selects 'R' and is shown
                                // unchanged.
                                item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                item.CanDeleted = true;
                            }
                        }
                    }

                    // Grid then label, as in the guarded branches, but reached even when the id is
                    // not positive.
                    fillPartsByProductionLineGrid(dataPartsByProductionLineBLL, searchText2);
                    lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    break;

                // Second unguarded branch. It uses searchText3 for the same scope reason as
                // searchText2.
                case "MaterialTargetQuantities":
                    var _materialTargetQuantitiesBLL = new MaterialTargetQuantitiesBLL(loginInfo);
                    var searchText3 = txbSearch.Text;

                    // The lookup object holds only the id; its other members are left at their
                    // defaults.
                    var dataMassLoadingMTQ = _materialTargetQuantitiesBLL.SelectDataMassLoadingMaterialTargetQuantities(new DataMassLoading_MaterialTargetQuantities() { IdProcessingFile = stcProgressBar.IdProcessingFile });

                    foreach (var item in dataMassLoadingMTQ)
                    {
                        if (item.IsValid)
                        {
                            item.Status = Tools.Urls.StatusSemaphoreResource('G');
                            // Valid target quantity rows always show the generic valid text.
                            item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(item.LogMessage))
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                // Pending rows are marked deletable.
                                item.CanDeleted = true;
                            }
                            else
                            {
                                // An invalid row that carries a message is marked 'R' and keeps
                                // that message.
                                item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                item.CanDeleted = true;
                            }
                        }
                    }

                    // Because of its name, dataMassLoadingMTQ is also visible throughout the
                    // switch block.
                    fillMaterialTargetQuantitiesGrid(dataMassLoadingMTQ, searchText3);
                    lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    break;

                // Third unguarded branch. PartsGroup rows come from MaterialGroupBLL, while the
                // MaterialGroup case below uses MaterialGroupLngBLL, so these two labels are not
                // interchangeable.
                case "PartsGroup":
                    var _materialGroupBLL = new MaterialGroupBLL(loginInfo);
                    var searchText4 = txbSearch.Text;
                    // The id is passed inside a DataMassLoading_PartsGroup.
                    var dataMassLoadingpartsGroup = _materialGroupBLL.SelectDataMassLoadingPartsGroup(new DataMassLoading_PartsGroup() { IdProcessingFile = stcProgressBar.IdProcessingFile });
                    foreach (var item in dataMassLoadingpartsGroup)
                    {
                        if (item.IsValid)
                        {
                            item.Status = Tools.Urls.StatusSemaphoreResource('G');
                            // Valid parts-group rows lose any stored message.
                            item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(item.LogMessage))
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                // Invalid rows with no message become pending and deletable.
                                item.CanDeleted = true;
                            }
                            else
                            {
                                // Invalid rows with a message keep it under 'R'.
                                item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                item.CanDeleted = true;
                            }
                        }
                    }

                    // fillPartsGroupGrid receives the marked list; the label follows.
                    fillPartsGroupGrid(dataMassLoadingpartsGroup, searchText4);
                    lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    break;

                // Last unguarded branch. Its rows come from MaterialGroupLngBLL and are shown
                // through fillMaterialOrderGrid.
                case "MaterialGroup":
                    var _materialGroupLngBLL = new MaterialGroupLngBLL(loginInfo);
                    var searchText5 = txbSearch.Text;
                    // The lookup passes a DataMassLoading_MaterialGroup holding only the id.
                    var dataMassLoadingMaterialOrder = _materialGroupLngBLL.SelectMaterialGroupLngDataMassLoading(new DataMassLoading_MaterialGroup() { IdProcessingFile = stcProgressBar.IdProcessingFile });
                    foreach (var item in dataMassLoadingMaterialOrder)
                    {
                        if (item.IsValid)
                        {
                            item.Status = Tools.Urls.StatusSemaphoreResource('G');
                            // The generic valid text replaces any message on a valid row.
                            item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(item.LogMessage))
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                // Pending rows become deletable here too.
                                item.CanDeleted = true;
                            }
                            else
                            {
                                // Rejected rows keep the loaded message.
                                item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                item.CanDeleted = true;
                            }
                        }
                    }

                    // Grid first, then label.
                    fillMaterialOrderGrid(dataMassLoadingMaterialOrder, searchText5);
                    lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    break;

                // From this branch on, valid rows keep their own message when it is not blank and
                // fall back to the generic valid text only otherwise. Standard_BOM is the one
                // later exception.
                case "ConsumptionsByInvoice":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        // Reuses MaterialStructureActualBLL, the same business type as Actual_BOM,
                        // but reads through a different select method and a
                        // DataMassLoading_ActualBOMConsumptionsByInvoice object.
                        var _materialStructureActualBLL = new MaterialStructureActualBLL(loginInfo);
                        var searchText = txbSearch.Text;
                        var dataMassLoadingActuaBOM = _materialStructureActualBLL.SelectDMLConsumptionsInvoiceByIdProcessingFile(new DataMassLoading_ActualBOMConsumptionsByInvoice() { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        foreach (var item in dataMassLoadingActuaBOM)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Example: a valid row with LogMessage "   " gets the generic
                                // valid text, while a valid row with "matched" keeps "matched"
                                // under 'G'.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                // The valid path treats whitespace as blank, but this invalid test
                                // does not. An invalid row with "   " therefore gets 'R' with the
                                // spaces kept, not 'Y' with the pending text.
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows in this branch are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message and become deletable.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // fillActualBOMConsumptionsByInvoiceGrid gets the marked list before the
                        // label is written.
                        fillActualBOMConsumptionsByInvoiceGrid(dataMassLoadingActuaBOM, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Rows are fetched before the search text is read here. The two steps are
                // independent, so this order does not change the result.
                case "PermisosXMaterial":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _permisosMaterialBLL = new PermisosXMaterialBLL(loginInfo);
                        // The id goes in through a DataMassLoading_PermisosXMaterial built with an
                        // object initializer.
                        var dataMassLoadingPermisosMaterial = _permisosMaterialBLL.SelectDataMassLoadingPermisosXMaterial(new DataMassLoading_PermisosXMaterial
                        { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingPermisosMaterial)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // A non-blank message on a valid row is kept, so a 'G' row can
                                // show a business-layer note instead of the generic text.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillPermisosXMaterialGrid(dataMassLoadingPermisosMaterial, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Same guard, non-blank-preserving valid rule and fill-then-label order as
                // PermisosXMaterial, for IdentificadoresXMaterial rows.
                case "IdentificadoresXMaterial":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _identificadoresXMaterialBLL = new IdentificadoresXMaterialBLL(loginInfo);
                        // The id is wrapped in a DataMassLoading_IdentificadoresXMaterial.
                        var dataMassLoadingIdentificadoresXMaterial = _identificadoresXMaterialBLL.SelectDataMassLoadingIdentificadoresXMaterial(new DataMassLoading_IdentificadoresXMaterial
                        { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingIdentificadoresXMaterial)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Invalid rows with null or "" become pending and deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Invalid rows with any other message, whitespace included,
                                    // become 'R'.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // fillIdentificadoresXMaterial receives the marked rows.
                        fillIdentificadoresXMaterial(dataMassLoadingIdentificadoresXMaterial, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Entry number rows, guarded by the id.
                case "EntryNumbers":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _entryNumberBLL = new EntryNumberBLL(loginInfo);
                        // The id is wrapped in a DataMassLoading_EntryNumbers.
                        var dataMassLoadingEntryNumbers = _entryNumberBLL.SelectDataMassLoadingEntryNumbers(new DataMassLoading_EntryNumbers
                        { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingEntryNumbers)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // A valid row keeps its message unless it is null, empty or
                                // whitespace.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending entry number rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillEntryNumbers(dataMassLoadingEntryNumbers, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // FacturaBLL serves three branches: Invoice, RelInvoicesToPedimento and
                // FacturaPedimentoA24. Each calls a different select method.
                case "Invoice":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _facturaBLL = new FacturaBLL(loginInfo);
                        // This branch passes the raw id rather than a wrapper object.
                        var dataMassLoadingInvoice = _facturaBLL.SelectDMLInvoiceByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingInvoice)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // A valid invoice row keeps a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending invoice rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected invoice rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // fillInvoice receives the marked list before the label is written.
                        fillInvoice(dataMassLoadingInvoice, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Invoice detail rows, guarded by the id.
                case "InvoiceDetail":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        // The name _facturaDetalleBLL is reused in
                        // UpdateMaterialDescriptionSpanish for a ParteModeloBLL. This compiles
                        // because each declaration lives in its own if block.
                        var _facturaDetalleBLL = new FacturaDetalleBLL(loginInfo);
                        // The raw id is passed directly.
                        var dataMassLoadingInvoice = _facturaDetalleBLL.SelectDataMassLoading_InvoiceDetailsByIdProcessFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingInvoice)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillInvoiceDetail(dataMassLoadingInvoice, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // One of three branches that write the label before filling the grid; the others
                // are MaterialSubstitute and RelInvoicesToPedimento.
                case "UpdateMaterialDescriptionSpanish":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        // Despite the local's name, this object is a ParteModeloBLL.
                        var _facturaDetalleBLL = new ParteModeloBLL(loginInfo);
                        var dataMassLoadingUpdateMaterialDescriptionSpanish = _facturaDetalleBLL
                            .SelectDataMassLoading_UpdateMaterialDescriptionSpanish(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingUpdateMaterialDescriptionSpanish)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // A valid row keeps its own message if it is not blank.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // The label is written before the fill. If
                        // fillUpdateMaterialDescriptionSpanish throws, the new time is still
                        // shown.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                        fillUpdateMaterialDescriptionSpanish(dataMassLoadingUpdateMaterialDescriptionSpanish, searchText);
                    }
                    break;

                // Material substitute rows, read through MaterialStructureBLL, the same business
                // type Standard_BOM uses.
                case "MaterialSubstitute":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _materialStructureBLL = new MaterialStructureBLL(loginInfo);
                        // The raw id goes to SelectDataMassLoading_MaterialSubstitute2.
                        var dataMassLoadingMaterialSubstitute = _materialStructureBLL.SelectDataMassLoading_MaterialSubstitute2(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingMaterialSubstitute)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Label before grid, as in UpdateMaterialDescriptionSpanish.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                        fillMaterialSubstitute(dataMassLoadingMaterialSubstitute, searchText);
                    }
                    break;

                // Standard BOM is the only branch after ConsumptionsByInvoice that replaces every
                // valid row's message with the generic valid text.
                case "Standard_BOM":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _materialStructureBLL = new MaterialStructureBLL(loginInfo);
                        // The raw id is passed to
                        // SelectDataMassLoadingStandardBOMByIdProcessingFile.
                        var _dataMassLoadingStandardBOM = _materialStructureBLL.SelectDataMassLoadingStandardBOMByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingStandardBOM)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Unlike neighbouring branches, a valid row with "ok: 2 of 2" here
                                // still ends up showing only the generic valid text.
                                item.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillStandardBOMGrid(_dataMassLoadingStandardBOM, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Third branch with the label written before the fill.
                case "RelInvoicesToPedimento":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _facturaBLL = new FacturaBLL(loginInfo);
                        // Uses FacturaBLL with a DataMassLoading_RelInvoicesToPedimento carrying
                        // only the id.
                        var dataMassLoadingRelInvoicesToPedimento = _facturaBLL.SelectDataMassLoading_RelInvoicesToPedimento(new
                            DataMassLoading_RelInvoicesToPedimento() { IdProcessingFile = stcProgressBar.IdProcessingFile });
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingRelInvoicesToPedimento)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // The label changes even if fillRelInvoicesToPedimento then throws.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                        fillRelInvoicesToPedimento(dataMassLoadingRelInvoicesToPedimento, searchText);
                    }
                    break;

                // Material rows from ParteBLL, guarded by the id.
                case "Materials":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _parteBLL = new ParteBLL(loginInfo);
                        // The raw id is passed.
                        var dataMassLoadingMaterial = _parteBLL.SelectDMLMaterialByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingMaterial)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillMaterialGrid(dataMassLoadingMaterial, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Rows for the MaterialsXSupplierCustomer type are read through PartsXSupplierBLL.
                case "MaterialsXSupplierCustomer":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _partBySupplierCustomerBLL = new PartsXSupplierBLL(loginInfo);
                        // The raw id is passed.
                        var dataMassLoadingMaterialSC = _partBySupplierCustomerBLL.SelectDMLMaterialSCByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingMaterialSC)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillMaterialSCGrid(dataMassLoadingMaterialSC, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Order rows come from OrdenBLL; OrderDetail below uses OrdenDetalleBLL.
                case "Order":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _ordenBLL = new OrdenBLL(loginInfo);
                        // The raw id is passed.
                        var dataMassLoadingOrder = _ordenBLL.SelectDMLOrderByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingOrder)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillOrderGrid(dataMassLoadingOrder, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Order detail rows, guarded by the id.
                case "OrderDetail":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _ordenDetalleBLL = new OrdenDetalleBLL(loginInfo);
                        // The raw id is passed.
                        var dataMassLoadingOrderDetail = _ordenDetalleBLL.SelectDMLOrderDetailByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingOrderDetail)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillOrderDetailGrid(dataMassLoadingOrderDetail, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // InventarioFisico rows come from InventoryReportBLL.
                case "InventarioFisico":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _inventoryReportBLL = new InventoryReportBLL(loginInfo);
                        // The raw id is passed.
                        var dataMassLoadingInventoryReport = _inventoryReportBLL.SelectDMLInventarioByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingInventoryReport)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // FillInventarioFisico receives the marked list before the label is
                        // written.
                        FillInventarioFisico(dataMassLoadingInventoryReport, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Scrap consumption rows, guarded by the id.
                case "ConsumptionsByScrap":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _consumptionsByScrapBLL = new ConsumptionsByScrapBLL(loginInfo);
                        // The lookup object is built in two statements instead of an initializer;
                        // the result is the same, an object holding only the id.
                        var _DataMassLoading_ConsumptionsByScrap = new DataMassLoading_ConsumptionsByScrap();
                        _DataMassLoading_ConsumptionsByScrap.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var dataMassLoadingConsumptionsByScrap = _consumptionsByScrapBLL.SelectDMLConsumptionsByScrapByIdProcessingFile(_DataMassLoading_ConsumptionsByScrap);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingConsumptionsByScrap)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        FillConsumptionsByScrap(dataMassLoadingConsumptionsByScrap, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Units of measure rows, guarded by the id.
                case "UnitsOfMeasure":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _unitMeasureBLL = new UnitMeasureBLL(loginInfo);
                        // Only IdProcessingFile is set before the lookup.
                        var _DataMassLoading_UnitsOfMeasure = new DataMassLoading_UnitsOfMeasure();
                        _DataMassLoading_UnitsOfMeasure.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var dataMassLoadingUnitsOfMeasure = _unitMeasureBLL.SelectDMLUnitsOfMeasureByIdProcessingFile(_DataMassLoading_UnitsOfMeasure);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingUnitsOfMeasure)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        FillUnitsOfMeasure(dataMassLoadingUnitsOfMeasure, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Unit conversion rows from ConversionesUnidadesMedidaBLL.
                case "UOMConversions":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _conversionesUnidadesMedidaBLL = new ConversionesUnidadesMedidaBLL(loginInfo);
                        // The local has the same name as its type. C# still resolves
                        // DataMassLoading_UOMConversions in a type position, such as the IList
                        // type argument, to the type, and in an expression to this local.
                        var DataMassLoading_UOMConversions = new DataMassLoading_UOMConversions();
                        DataMassLoading_UOMConversions.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        IList<DataMassLoading_UOMConversions> dataMassLoadingUOMConversions = new List<DataMassLoading_UOMConversions>();

                        // The list assigned here is the one the loop marks and the grid shows.
                        dataMassLoadingUOMConversions = _conversionesUnidadesMedidaBLL.SelectDataMassLoadingUOMConversionsByIdProcessingFile(DataMassLoading_UOMConversions);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingUOMConversions)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillUOMConversions(dataMassLoadingUOMConversions, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Prepedimento header rows from PedimentoBLL, guarded by the id.
                case "PrepedimentoHeader":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var pedimentoBLL = new PedimentoBLL(loginInfo);
                        // As with the unit conversion branch, this local is named like its type;
                        // member access such as .IdProcessingFile goes to the local.
                        var DataMassLoading_PrepedimentoHeader = new DataMassLoading_PrepedimentoHeader();
                        DataMassLoading_PrepedimentoHeader.IdProcessingFile = stcProgressBar.IdProcessingFile;

                        // The result list is named in the plural and holds the rows returned for
                        // the id.
                        var DataMassLoading_PrepedimentoHeaders = pedimentoBLL.SelectDMLPrepedimentoHeaderByIdProcessingFile(DataMassLoading_PrepedimentoHeader);
                        var searchText = txbSearch.Text;

                        foreach (var item in DataMassLoading_PrepedimentoHeaders)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillPrepedimentoHeader(DataMassLoading_PrepedimentoHeaders, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // TransferProofBLL serves TransferProof, TransferProofDetail and
                // TransferProofSettling, each through its own select method and lookup type.
                case "TransferProof":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _transferProofBLL = new TransferProofBLL(loginInfo);
                        // The lookup object holds only the id.
                        var DataMassLoading_TransferProof = new DataMassLoading_TransferProof();
                        DataMassLoading_TransferProof.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        IList<DataMassLoading_TransferProof> DataMassLoading_TransferProofs = new List<DataMassLoading_TransferProof>();

                        DataMassLoading_TransferProofs = _transferProofBLL.SelectDataMassLoadingTransferProofByIdProcessingFile(DataMassLoading_TransferProof);
                        var searchText = txbSearch.Text;

                        foreach (var item in DataMassLoading_TransferProofs)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillTransferProof(DataMassLoading_TransferProofs, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Transfer proof detail rows, guarded by the id.
                case "TransferProofDetail":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _transferProofBLL = new TransferProofBLL(loginInfo);
                        // A DataMassLoading_TransferProofDetail holding only the id is the lookup
                        // argument.
                        var DataMassLoading_TransferProofDetail = new DataMassLoading_TransferProofDetail();
                        DataMassLoading_TransferProofDetail.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        IList<DataMassLoading_TransferProofDetail> DataMassLoading_TransferProofDetails = new List<DataMassLoading_TransferProofDetail>();

                        DataMassLoading_TransferProofDetails = _transferProofBLL.SelectDataMassLoadingTransferProofDetailByIdProcessingFile
                            (DataMassLoading_TransferProofDetail);
                        var searchText = txbSearch.Text;

                        foreach (var item in DataMassLoading_TransferProofDetails)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillTransferProofDetail(DataMassLoading_TransferProofDetails, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Partidas rows, guarded by the id.
                case "Partidas":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        // This business object is built from LoginInfo.CurrentLoginInfo rather
                        // than the loginInfo fetched at the top of the method.
                        var DataMassLoading_PartidasBLL = new DataMassLoading_PartidasBLL(LoginInfo.CurrentLoginInfo);
                        var DataMassLoading_Partidas = new DataMassLoading_Partidas();
                        DataMassLoading_Partidas.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        // The id is read back from the object just filled from stcProgressBar, so
                        // it has the same value the guard checked.
                        var DataMassLoading_PartidasList = DataMassLoading_PartidasBLL.SelectDMLPartidasByIdProcessingFile(DataMassLoading_Partidas.IdProcessingFile);
                        var searchText = txbSearch.Text;
                        foreach (var item in DataMassLoading_PartidasList)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillPartidas(DataMassLoading_PartidasList, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Entity rows from EntidadBLL, guarded by the id.
                case "Entities":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _entidadBLL = new EntidadBLL(loginInfo);
                        // The raw id is passed.
                        var dataMassLoadingEntity = _entidadBLL.SelectDMLEntityByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingEntity)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillEntityGrid(dataMassLoadingEntity, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Location rows from UbicacionBLL, guarded by the id.
                case "Locations":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _ubicacionBLL = new UbicacionBLL(loginInfo);
                        // The raw id is passed.
                        var dataMassLoadingLocation = _ubicacionBLL.SelectDMLLocationByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in dataMassLoadingLocation)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }

                        // Grid first, then label.
                        fillLocationGrid(dataMassLoadingLocation, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // Transfer proof settling rows, the third TransferProofBLL branch.
                case "TransferProofSettling":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _transferProofBLL = new TransferProofBLL(loginInfo);
                        // The lookup object holds only the id.
                        var DataMassLoading_TransferProofSettling = new DataMassLoading_TransferProofSettling();
                        DataMassLoading_TransferProofSettling.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        IList<DataMassLoading_TransferProofSettling> DataMassLoading_TransferProofsSettlings = new List<DataMassLoading_TransferProofSettling>();

                        DataMassLoading_TransferProofsSettlings = _transferProofBLL.SelectDataMassLoadingTransferProofSettlingByIdProcessingFile
                            (DataMassLoading_TransferProofSettling);
                        var searchText = txbSearch.Text;

                        foreach (var item in DataMassLoading_TransferProofsSettlings)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillTransferProofSettling(DataMassLoading_TransferProofsSettlings, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // ComentariosXPartida rows from PedimentoDetailNoteBLL, guarded by the id.
                case "ComentariosXPartida":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _dataMassLoadingComentariosXPartida = new DataMassLoading_ComentariosXPartida();
                        _dataMassLoadingComentariosXPartida.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        // getLoginInfo is called a second time here instead of reusing the
                        // loginInfo local.
                        var _pedimentoDetailNoteBLL = new PedimentoDetailNoteBLL(getLoginInfo());
                        IList<DataMassLoading_ComentariosXPartida> _dataMassLoadingComentariosXPartidas = new List<DataMassLoading_ComentariosXPartida>();

                        _dataMassLoadingComentariosXPartidas = _pedimentoDetailNoteBLL.SelectDataMassLoadingComentariosXPartidaByIdProcessingFile
                            (_dataMassLoadingComentariosXPartida);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingComentariosXPartidas)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillComentariosXPartida(_dataMassLoadingComentariosXPartidas, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // InfoLayoutSAAIM3FTP rows, guarded by the id.
                case "InfoLayoutSAAIM3FTP":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        // The lookup object holds only the id.
                        var _dataMassLoadingInfoLayoutSAAIM3FTP = new DataMassLoading_InfoLayoutSAAIM3FTP();
                        _dataMassLoadingInfoLayoutSAAIM3FTP.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var _infoLayoutSAAIM3FTPBLL = new InfoLayoutSAAIM3FTPBLL(loginInfo);
                        IList<DataMassLoading_InfoLayoutSAAIM3FTP> _dataMassLoadingInfoLayoutSAAIM3FTPes = new List<DataMassLoading_InfoLayoutSAAIM3FTP>();

                        _dataMassLoadingInfoLayoutSAAIM3FTPes = _infoLayoutSAAIM3FTPBLL.SelectDataMassLoadingInfoLayoutSAAIM3FTPByIdProcessingFile
                            (_dataMassLoadingInfoLayoutSAAIM3FTP);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingInfoLayoutSAAIM3FTPes)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillInfoLayoutSAAIM3FTP(_dataMassLoadingInfoLayoutSAAIM3FTPes, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // The only branch without the rejected path. An invalid row that already has a
                // message is left with the Status and CanDeleted values it was loaded with.
                case "InvoiceXImportExportForm":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _invoiceXImportExportFormBLL = new InvoiceXImportExportFormBLL(loginInfo);
                        IList<DataMassLoading_InvoiceXImportExportForm> _dataMassLoadingInvoiceXImportExportFormes = new List<DataMassLoading_InvoiceXImportExportForm>();

                        // The raw id is passed to the select method.
                        _dataMassLoadingInvoiceXImportExportFormes = _invoiceXImportExportFormBLL
                            .SelectDataMassLoadingInvoiceXImportExportFormByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingInvoiceXImportExportFormes)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                // Example: an invalid row with "no pedimento" matches neither
                                // test, so neither 'R' nor CanDeleted = true is applied, and it
                                // reaches the grid exactly as loaded.
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Only pending rows are marked deletable in this branch.
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillInvoiceXImportExportForm(_dataMassLoadingInvoiceXImportExportFormes, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // FacturaPedimentoA24 rows, the third FacturaBLL branch.
                case "FacturaPedimentoA24":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        // The lookup object holds only the id.
                        var _dataMassLoadingFacturaPedimentoA24 = new DataMassLoading_FacturaPedimentoA24();
                        _dataMassLoadingFacturaPedimentoA24.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var _facturaBLL = new FacturaBLL(loginInfo);
                        IList<DataMassLoading_FacturaPedimentoA24> _dataMassLoadingFacturaPedimentoA24es = new List<DataMassLoading_FacturaPedimentoA24>();

                        _dataMassLoadingFacturaPedimentoA24es = _facturaBLL.SelectDMLFacturaPedimentoA24ByIdProcessingFile(_dataMassLoadingFacturaPedimentoA24);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingFacturaPedimentoA24es)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillFacturaPedimentoA24(_dataMassLoadingFacturaPedimentoA24es, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // NumerosPedimento rows from DataMassLoading_NumeroPedimentoBLL, guarded by the
                // id.
                case "NumerosPedimento":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _dataMassLoadingNumeroPedimento = new DataMassLoading_NumeroPedimento();
                        _dataMassLoadingNumeroPedimento.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var _dataMassLoadingNumeroPedimentoBLL = new DataMassLoading_NumeroPedimentoBLL(loginInfo);
                        IList<DataMassLoading_NumeroPedimento> _dataMassLoadingNumeroPedimentoList = new List<DataMassLoading_NumeroPedimento>();

                        // The select method receives the raw id read directly from stcProgressBar.
                        _dataMassLoadingNumeroPedimentoList = _dataMassLoadingNumeroPedimentoBLL
                            .SelectDMLNumeroPedimentoByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingNumeroPedimentoList)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillNumerosPedimento(_dataMassLoadingNumeroPedimentoList, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // IdentificadoresXFraccion rows from their own DataMassLoading_ business object,
                // guarded by the id.
                case "IdentificadoresXFraccion":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _dataMassLoadingIdentificadoresXFraccion = new DataMassLoading_IdentificadoresXFraccion();
                        _dataMassLoadingIdentificadoresXFraccion.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var _dataMassLoading_IdentificadoresXFraccionBLL = new DataMassLoading_IdentificadoresXFraccionBLL(loginInfo);
                        IList<DataMassLoading_IdentificadoresXFraccion> _dataMassLoadingIdentificadoresXFraccionList = new List<DataMassLoading_IdentificadoresXFraccion>();

                        // The raw id from stcProgressBar is what the select method receives.
                        _dataMassLoadingIdentificadoresXFraccionList = _dataMassLoading_IdentificadoresXFraccionBLL
                            .SelectDMLIdentificadoresXFraccionByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingIdentificadoresXFraccionList)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillIdentificadoresXFraccion(_dataMassLoadingIdentificadoresXFraccionList, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // NormasXFraccion rows, guarded by the id.
                case "NormasXFraccion":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _dataMassLoadingNormasXFraccion = new DataMassLoading_NormasXFraccion();
                        _dataMassLoadingNormasXFraccion.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var _dataMassLoading_NormasXFraccionBLL = new DataMassLoading_NormasXFraccionBLL(loginInfo);
                        IList<DataMassLoading_NormasXFraccion> _dataMassLoadingNormasXFraccionList = new List<DataMassLoading_NormasXFraccion>();

                        // The raw id from stcProgressBar is passed to the select method.
                        _dataMassLoadingNormasXFraccionList = _dataMassLoading_NormasXFraccionBLL
                            .SelectDMLNormasXFraccionByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingNormasXFraccionList)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label.
                        FillNormasXFraccion(_dataMassLoadingNormasXFraccionList, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;

                // FraccionesxMateriales rows, the last case. A ProcessType matching none of the
                // labels above falls out of the switch without touching the page.
                case "FraccionesxMateriales":
                    if (stcProgressBar.IdProcessingFile > 0)
                    {
                        var _dataMassLoadingFraccionesxMateriales = new DataMassLoading_FraccionesxMateriales();
                        _dataMassLoadingFraccionesxMateriales.IdProcessingFile = stcProgressBar.IdProcessingFile;
                        var _dataMassLoading_FraccionesxMaterialesBLL = new DataMassLoading_FraccionesxMaterialesBLL(loginInfo);
                        IList<DataMassLoading_FraccionesxMateriales> _dataMassLoadingFraccionesxMaterialesList = new List<DataMassLoading_FraccionesxMateriales>();

                        // The raw id from stcProgressBar is passed to the select method.
                        _dataMassLoadingFraccionesxMaterialesList = _dataMassLoading_FraccionesxMaterialesBLL
                            .SelectDMLFraccionesxMaterialesByIdProcessingFile(stcProgressBar.IdProcessingFile);
                        var searchText = txbSearch.Text;

                        foreach (var item in _dataMassLoadingFraccionesxMaterialesList)
                        {
                            if (item.IsValid)
                            {
                                item.Status = Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep a non-blank stored message.
                                item.LogMessage = string.IsNullOrWhiteSpace(item.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : item.LogMessage;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(item.LogMessage))
                                {
                                    item.Status = Tools.Urls.StatusSemaphoreResource('Y');
                                    item.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    item.CanDeleted = true;
                                }
                                else
                                {
                                    // Rejected rows keep their message.
                                    item.Status = Tools.Urls.StatusSemaphoreResource('R');
                                    item.CanDeleted = true;
                                }
                            }
                        }
                        // Grid first, then label, ending the last branch.
                        FillFraccionesxMateriales(_dataMassLoadingFraccionesxMaterialesList, searchText);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", DateTime.Now.ToLocalTime().ToString());
                    }
                    break;
            }
        }
    }
}
