/*
 * Rebuilds the validation log for one uploaded processing file. dataMassLoadingTable looks up the
 * file's detail record for the current table and process type, then switches on its ProcessType
 * text. Each case asks the matching business-layer class for that file's staged rows, gives every
 * row a status code and log message, and marks rows that failed or are still pending as deletable.
 * The rows then go to a fill method for that type, and a label shows the refresh time. With no
 * detail record the main grid is bound to null; the search panel and delete button are shown on
 * every path.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Resources;
using System.Data.SqlClient;
using System.Collections;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading : SupplyTrackPage
    {

        #region Methods

        /// <summary>
        /// Takes the processing file id. It also reads the IdTableXProcessType member, and many
        /// cases read stcProgressBar.IdProcessingFile and txbSearch.Text, so those must hold the
        /// right values before it is called. Each row is classified the same way. IsValid gives 'G'
        /// and a valid message. A row that is not valid and has a null or empty LogMessage gives
        /// 'Y', the pending message and CanDeleted true. A row that is not valid but has a message
        /// gives 'R' and keeps its text. In most cases that 'R' row is also marked deletable.
        /// </summary>
        private void dataMassLoadingTable(int IdProcessingFile)
        {
            SecurityBLL blOTVC = new SecurityBLL(getLoginInfo());
            // Both business-layer objects are built with the login returned by getLoginInfo().
            // Every case below builds its own business object with the same login, except
            // Partidas.
            ProcessingFilesBLL blProcessingFiles = new ProcessingFilesBLL(getLoginInfo());
            ProcessingFiles ObjPFiles = blProcessingFiles.GetProcessingFile(new ProcessingFilesFinder { IdProcessingFile = IdProcessingFile, Culture = getLoginInfo().Culture });
            // The detail lookup is keyed by the file id plus the table/process type id.
            // IdTableXProcessType is text parsed with int.Parse, so a null or non-numeric value
            // throws here before any grid is touched.
            ProcessingFilesDetails ObjPFDetails = blProcessingFiles.GetProcessingFileDetails(new ProcessingFilesFinder { IdProcessingFile = IdProcessingFile, IdTableByProcessType = int.Parse(IdTableXProcessType) });

            #region DataMassLoading
            // A null detail record means no process type is known for this file and id pair, so
            // control skips the switch. The else branch at the end then empties the main grid.
            if (ObjPFDetails != null)
            {
                // ProcessType is compared as exact, case-sensitive text against the case labels. A
                // type with no label falls out of the switch without filling a grid or touching
                // the refresh label, yet the search panel and delete button are still made visible
                // afterward.
                switch (ObjPFDetails.ProcessType)
                {
                    #region Actual_BOM
                    // This case and the next eight up to ConsumptionsByInvoice run without
                    // checking stcProgressBar.IdProcessingFile. They pass null as the second fill
                    // argument, so the search box text is never forwarded from them.
                    case "Actual_BOM":

                        MaterialStructureActualBLL blActualBOM = new MaterialStructureActualBLL(getLoginInfo());
                        // Rows are fetched by the id passed into this method, not by the progress
                        // bar's id. The list is changed in place and the same list is then handed
                        // to the fill method.
                        IList<DataMassLoading_ActualBOM> ListbomAux = blActualBOM.SelectDataMassLoadingByIdProcessingFile(IdProcessingFile);

                        // Status is set per row before anything is bound. A row's own IsValid flag
                        // decides the branch, and its LogMessage from the business layer decides
                        // between the two invalid branches.
                        foreach (DataMassLoading_ActualBOM DMLABOMAux in ListbomAux)
                        {
                            if (DMLABOMAux.IsValid)
                            {
                                DMLABOMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                // In this case the valid message always replaces LogMessage, even
                                // when the row came back carrying its own text, so any note from
                                // the business layer is lost for valid rows.
                                DMLABOMAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // The test is IsNullOrEmpty, not IsNullOrWhiteSpace. An invalid
                                // row whose LogMessage is a single space counts as having a
                                // message, so it goes to the 'R' branch and the grid shows a blank
                                // message.
                                if (string.IsNullOrEmpty(DMLABOMAux.LogMessage))
                                {
                                    DMLABOMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    DMLABOMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // CanDeleted is only ever set to true in the invalid branches.
                                    // Valid rows keep whatever value the loaded object already
                                    // carried.
                                    DMLABOMAux.CanDeleted = true;
                                }
                                else
                                {
                                    // The row's existing LogMessage stays as the text shown next
                                    // to the 'R' status. Nothing here replaces it.
                                    DMLABOMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    DMLABOMAux.CanDeleted = true;
                                }
                            }

                        }
                        // The first group fills a grid specific to its type rather than
                        // grdDataMassLoading directly. The null second argument is what the
                        // guarded cases replace with the search text.
                        fillActualBOMGrid(ListbomAux, null);
                        // LogRefreshed is a resource template whose '###' token is replaced with
                        // the current time. DateTime.Now already has local Kind, so ToLocalTime
                        // returns it unchanged. ToString formats it with the current thread
                        // culture, so the label's date layout follows the request culture.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region InventoryAdjusments
                    // The label keeps the exact spelling of the stored ProcessType value. Changing
                    // the text here alone would stop this case from matching and leave the grid
                    // unfilled.
                    case "InventoryAdjusments":

                        InventoryAdjustmentBLL blInventoryAdjusments = new InventoryAdjustmentBLL(getLoginInfo());
                        // Unlike Actual_BOM, this lookup takes a filter object whose only
                        // populated field is IdProcessingFile. It is still the method argument,
                        // not the progress bar id.
                        IList<DataMassLoading_InventoryAdjustments> ListBlInventoryAdjusments = blInventoryAdjusments.SelectDMLInventoryAdjusmentsByIdProcessinFile(new DataMassLoading_InventoryAdjustments { IdProcessingFile = IdProcessingFile });

                        foreach (DataMassLoading_InventoryAdjustments IADMLAux in ListBlInventoryAdjusments)
                        {
                            // The same three-way rule as Actual_BOM. Here too a valid row's
                            // message is overwritten with the valid text unconditionally.
                            if (IADMLAux.IsValid)
                            {
                                IADMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                IADMLAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // Example: a row with IsValid false and LogMessage null ends with
                                // status 'Y', the pending message and CanDeleted true. The same
                                // row with LogMessage "Missing part" ends with 'R', keeps "Missing
                                // part" and is deletable.
                                if (string.IsNullOrEmpty(IADMLAux.LogMessage))
                                {
                                    IADMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    IADMLAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are made deletable as well as failed ones, so
                                    // the delete button can act on any invalid row of this type.
                                    IADMLAux.CanDeleted = true;
                                }
                                else
                                {
                                    IADMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // A failed row keeps its message and becomes deletable. Only
                                    // its status code and the flag change.
                                    IADMLAux.CanDeleted = true;
                                }
                            }
                        }
                        // Inventory adjustments get their own grid filler. The null second
                        // argument again means no search text is applied from this case.
                        fillInventoryAdjustmentsGrid(ListBlInventoryAdjusments, null);
                        // The refresh time is written only after the grid filler returns. An
                        // exception thrown while filling leaves the label showing the earlier
                        // time.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region ConsumptionsOrder
                    // The label is "ConsumptionOrders" while the region says ConsumptionsOrder.
                    // Only the case label has to equal the stored ProcessType.
                    case "ConsumptionOrders":

                        ConsumptionOrderBLL blConsumptionsOrder = new ConsumptionOrderBLL(getLoginInfo());
                        // The list comes from ConsumptionOrderBLL using a filter that carries only
                        // the method's IdProcessingFile.
                        IList<DataMassLoading_ConsumptionsOrder> ListBlConsumptionsOrder =
                            blConsumptionsOrder.SelectDataMassLoadingByIdProcessFile(new DataMassLoading_ConsumptionsOrder { IdProcessingFile = IdProcessingFile });

                        foreach (DataMassLoading_ConsumptionsOrder COMDMAux in ListBlConsumptionsOrder)
                        {
                            // A valid row gets 'G' and the fixed valid text. No earlier LogMessage
                            // survives in this case.
                            if (COMDMAux.IsValid)
                            {
                                COMDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                COMDMAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // An empty string and null are both treated as "no message yet",
                                // so both lead to the pending status.
                                if (string.IsNullOrEmpty(COMDMAux.LogMessage))
                                {
                                    COMDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    COMDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Marking the pending row deletable lets it be removed from
                                    // the staged data, as with every other case in the first
                                    // group.
                                    COMDMAux.CanDeleted = true;
                                }
                                else
                                {
                                    COMDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // 'R' rows keep the text produced by the business layer, which
                                    // is what the user sees as the reason.
                                    COMDMAux.CanDeleted = true;
                                }
                            }
                        }
                        // The classified consumption-order rows are passed on with a null search
                        // argument.
                        fillConsumptionsOrderGrid(ListBlConsumptionsOrder, null);
                        // Same refresh stamp as the other cases. Because DateTime.Now is read
                        // here, it reflects the moment after filling, not the moment the rows were
                        // fetched.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region MaterialVariances
                    // MaterialVariances uses its own business class. The query again keys on the
                    // method's argument.
                    case "MaterialVariances":

                        MaterialVariancesBLL blMaterialVariances = new MaterialVariancesBLL(getLoginInfo());
                        // The filter is built with the fully qualified SupplyTrack.Objects type
                        // name. It is the same type named by the list, and only IdProcessingFile
                        // is set.
                        IList<DataMassLoading_MaterialVariances> ListBlMaterialVariances =
                            blMaterialVariances.SelectDMLMaterialVariancesByIdProcessingFile(new SupplyTrack.Objects.DataMassLoading_MaterialVariances
                            {
                                IdProcessingFile = IdProcessingFile
                            });

                        foreach (DataMassLoading_MaterialVariances MVDMAux in ListBlMaterialVariances)
                        {
                            // Classification is identical to the first group. Valid rows lose any
                            // prior message.
                            if (MVDMAux.IsValid)
                            {
                                MVDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                MVDMAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // Example: IsValid false with LogMessage "" gives 'Y' and the
                                // pending text. IsValid false with "Qty mismatch" gives 'R' and
                                // keeps "Qty mismatch".
                                if (string.IsNullOrEmpty(MVDMAux.LogMessage))
                                {
                                    MVDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    MVDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // As in every branch of the first group, pending rows are
                                    // deletable.
                                    MVDMAux.CanDeleted = true;
                                }
                                else
                                {
                                    MVDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed variance rows are deletable and keep their message.
                                    MVDMAux.CanDeleted = true;
                                }
                            }
                        }
                        // The list is handed to fillMaterialVariancesGrid with no search text.
                        fillMaterialVariancesGrid(ListBlMaterialVariances, null);
                        // The refresh label is updated only when this case reaches its end.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region PartsByProductionLine
                    // Parts per production line form their own staged set with a dedicated
                    // business class and grid filler.
                    case "PartsByProductionLine":

                        PartsByProductionLinesBLL blDMLPartsByProductionLine = new PartsByProductionLinesBLL(getLoginInfo());
                        // The lookup passes a filter that holds just the file id given to this
                        // method.
                        IList<DataMassLoading_PartsByProductionLine> ListBlDMLPartsByProductionLine =
                            blDMLPartsByProductionLine.SelectPartsByProductionLineIdProcessingFile(
                            new SupplyTrack.Objects.DataMassLoading_PartsByProductionLine { IdProcessingFile = IdProcessingFile });


                        foreach (DataMassLoading_PartsByProductionLine PPLDMAux in ListBlDMLPartsByProductionLine)
                        {
                            // A valid part-line row gets 'G' and the valid text, replacing any
                            // text already on it.
                            if (PPLDMAux.IsValid)
                            {
                                PPLDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                PPLDMAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // A row with no message is treated as not yet processed and is
                                // given the pending text before binding.
                                if (string.IsNullOrEmpty(PPLDMAux.LogMessage))
                                {
                                    PPLDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    PPLDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // The pending row is flagged deletable here.
                                    PPLDMAux.CanDeleted = true;
                                }
                                else
                                {
                                    PPLDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // The failed row is flagged deletable and its message is kept.
                                    PPLDMAux.CanDeleted = true;
                                }
                            }
                        }

                        // The classified rows go to fillPartsByProductionLineGrid with a null
                        // search value.
                        fillPartsByProductionLineGrid(ListBlDMLPartsByProductionLine, null);
                        // Stamped with the local time after the fill, as in the other cases.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region MaterialTargetQuantities
                    // Target quantities follow the same pattern: fetch by file id, classify, fill,
                    // stamp the time.
                    case "MaterialTargetQuantities":

                        MaterialTargetQuantitiesBLL blMTQ = new MaterialTargetQuantitiesBLL(getLoginInfo());
                        // SelectDataMassLoadingMaterialTargetQuantities receives a filter with
                        // only IdProcessingFile set.
                        IList<DataMassLoading_MaterialTargetQuantities> ListBlMTQ = blMTQ.SelectDataMassLoadingMaterialTargetQuantities(
                            new SupplyTrack.Objects.DataMassLoading_MaterialTargetQuantities
                            {
                                IdProcessingFile = IdProcessingFile
                            });

                        foreach (DataMassLoading_MaterialTargetQuantities MTQDMAux in ListBlMTQ)
                        {
                            // Valid target-quantity rows get 'G' and always the valid text.
                            if (MTQDMAux.IsValid)
                            {
                                MTQDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                MTQDMAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // Null or empty LogMessage on an invalid row selects the pending
                                // branch. Any other text, whitespace included, selects 'R'.
                                if (string.IsNullOrEmpty(MTQDMAux.LogMessage))
                                {
                                    MTQDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    MTQDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows become deletable.
                                    MTQDMAux.CanDeleted = true;
                                }
                                else
                                {
                                    MTQDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed rows become deletable and show their own message.
                                    MTQDMAux.CanDeleted = true;
                                }
                            }
                        }
                        // The rows are given to fillMaterialTargetQuantitiesGrid with null as the
                        // search argument.
                        fillMaterialTargetQuantitiesGrid(ListBlMTQ, null);
                        // The label update is the last step of this case before break.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region PartsGroup
                    // PartsGroup is served by MaterialGroupBLL. MaterialGroup below uses
                    // MaterialGroupLngBLL, so the two labels must not be swapped.
                    case "PartsGroup":

                        MaterialGroupBLL blPartGroup = new MaterialGroupBLL(getLoginInfo());
                        // The filter type is DataMassLoading_PartsGroup with only the file id
                        // populated.
                        IList<DataMassLoading_PartsGroup> ListBlPartsGroup = blPartGroup.SelectDataMassLoadingPartsGroup(new SupplyTrack.Objects.DataMassLoading_PartsGroup
                        {
                            IdProcessingFile = IdProcessingFile
                        });

                        foreach (DataMassLoading_PartsGroup MGDMAux in ListBlPartsGroup)
                        {
                            // Valid rows get 'G' and the fixed valid text. Existing messages are
                            // dropped.
                            if (MGDMAux.IsValid)
                            {
                                MGDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                MGDMAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // An invalid parts-group row without a message gets the pending
                                // status and text.
                                if (string.IsNullOrEmpty(MGDMAux.LogMessage))
                                {
                                    MGDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    MGDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending parts-group rows can be deleted.
                                    MGDMAux.CanDeleted = true;
                                }
                                else
                                {
                                    MGDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed parts-group rows can be deleted and keep their
                                    // message.
                                    MGDMAux.CanDeleted = true;
                                }
                            }
                        }
                        // The list goes to fillPartsGroupGrid without search text.
                        fillPartsGroupGrid(ListBlPartsGroup, null);
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region MaterialGroup

                    // The MaterialGroup rows come from MaterialGroupLngBLL and end in
                    // fillMaterialOrderGrid, whose name does not match the case. The case label is
                    // what selects it.
                    case "MaterialGroup":

                        MaterialGroupLngBLL blMaterialgroup = new MaterialGroupLngBLL(getLoginInfo());
                        // The filter carries only the method's IdProcessingFile.
                        IList<DataMassLoading_MaterialGroup> ListBlMaterialgroup = blMaterialgroup.SelectMaterialGroupLngDataMassLoading(
                        new DataMassLoading_MaterialGroup { IdProcessingFile = IdProcessingFile });


                        foreach (DataMassLoading_MaterialGroup MGLDMAux in ListBlMaterialgroup)
                        {
                            // This is the last case where a valid row's message is overwritten
                            // unconditionally before Standard_BOM. From ConsumptionsByInvoice on,
                            // most cases keep non-blank messages.
                            if (MGLDMAux.IsValid)
                            {
                                MGLDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                MGLDMAux.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                            }
                            else
                            {
                                // Same null-or-empty test deciding between pending and failed.
                                if (string.IsNullOrEmpty(MGLDMAux.LogMessage))
                                {
                                    MGLDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    MGLDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending material-group rows are deletable.
                                    MGLDMAux.CanDeleted = true;
                                }
                                else
                                {
                                    MGLDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed material-group rows are deletable and keep their
                                    // message.
                                    MGLDMAux.CanDeleted = true;
                                }
                            }
                        }

                        // Rows are bound through fillMaterialOrderGrid with a null search
                        // argument.
                        fillMaterialOrderGrid(ListBlMaterialgroup, null);
                        // The refresh time is stamped after the grid is filled.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region ConsumptionsByInvoice
                    // Invoice consumptions use the same MaterialStructureActualBLL as Actual_BOM,
                    // but call a different select method and fill a different grid.
                    case "ConsumptionsByInvoice":

                        MaterialStructureActualBLL blConsumptionInvoice = new MaterialStructureActualBLL(getLoginInfo());
                        // The filter object holds only the file id passed into this method.
                        IList<DataMassLoading_ActualBOMConsumptionsByInvoice> ListblConsumptionInvoice = 
                            blConsumptionInvoice.SelectDMLConsumptionsInvoiceByIdProcessingFile(new DataMassLoading_ActualBOMConsumptionsByInvoice { IdProcessingFile = IdProcessingFile });

                        foreach (DataMassLoading_ActualBOMConsumptionsByInvoice DMLACMAux in ListblConsumptionInvoice)
                        {
                            if (DMLACMAux.IsValid)
                            {
                                DMLACMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                // From here a valid row keeps a LogMessage that has visible text,
                                // and only a null, empty or whitespace one gets the valid text.
                                // Example: "Matched to invoice" stays, while "   " becomes
                                // ValidDataMassLoading.
                                DMLACMAux.LogMessage = string.IsNullOrWhiteSpace(DMLACMAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLACMAux.LogMessage;
                            }
                            else
                            {
                                // The invalid branch still tests IsNullOrEmpty. So a whitespace
                                // message counts as blank for valid rows but as a real message for
                                // invalid ones, giving 'R'.
                                if (string.IsNullOrEmpty(DMLACMAux.LogMessage))
                                {
                                    DMLACMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    DMLACMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending invoice-consumption rows are deletable.
                                    DMLACMAux.CanDeleted = true;
                                }
                                else
                                {
                                    DMLACMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed invoice-consumption rows are deletable and keep their
                                    // text.
                                    DMLACMAux.CanDeleted = true;
                                }
                            }
                        }

                        // The rows are sent to fillActualBOMConsumptionsByInvoiceGrid with a null
                        // search argument. This is the last case that passes null.
                        fillActualBOMConsumptionsByInvoiceGrid(ListblConsumptionInvoice, null);
                        // Refresh time stamped after filling.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;
                    #endregion

                    #region  PermisosXMaterial

                    // PermisosXMaterial is read through PermisosXMaterialBLL using a filter with
                    // the file id.
                    case "PermisosXMaterial":

                        PermisosXMaterialBLL blPermisosXMaterial = new PermisosXMaterialBLL(getLoginInfo());
                        // The select and the loop follow directly with no guard on the progress
                        // bar id.
                        IList<DataMassLoading_PermisosXMaterial> ListblPermisosXMaterial = blPermisosXMaterial.SelectDataMassLoadingPermisosXMaterial(new DataMassLoading_PermisosXMaterial { IdProcessingFile = IdProcessingFile });
                        foreach (DataMassLoading_PermisosXMaterial DMLPermisosXMaterialAux in ListblPermisosXMaterial)
                        {
                            if (DMLPermisosXMaterialAux.IsValid)
                            {
                                DMLPermisosXMaterialAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                // A non-blank business-layer message is kept on a valid row.
                                // Otherwise the valid text is used.
                                DMLPermisosXMaterialAux.LogMessage = string.IsNullOrWhiteSpace(DMLPermisosXMaterialAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLPermisosXMaterialAux.LogMessage;
                            }
                            else
                            {
                                // An invalid row with null or empty text becomes pending.
                                if (string.IsNullOrEmpty(DMLPermisosXMaterialAux.LogMessage))
                                {
                                    DMLPermisosXMaterialAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    DMLPermisosXMaterialAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are marked deletable.
                                    DMLPermisosXMaterialAux.CanDeleted = true;
                                }
                                else
                                {
                                    DMLPermisosXMaterialAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed rows are marked deletable and show their message.
                                    DMLPermisosXMaterialAux.CanDeleted = true;
                                }
                            }
                        }
                        // fillPermisosXMaterialGrid receives the classified rows and a null search
                        // value.
                        fillPermisosXMaterialGrid(ListblPermisosXMaterial, null);
                        // The label shows when this case last completed.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;

                    #endregion

                    #region IdentificadoresXMaterial

                    // IdentificadoresXMaterial is the last unguarded case. Every case after it
                    // checks stcProgressBar.IdProcessingFile first.
                    case "IdentificadoresXMaterial":

                        IdentificadoresXMaterialBLL blIdentificadoresXMaterial = new IdentificadoresXMaterialBLL(getLoginInfo());
                        // Rows are fetched with a filter built from the method's IdProcessingFile.
                        IList<DataMassLoading_IdentificadoresXMaterial> ListblIdentificadoresXMaterial = blIdentificadoresXMaterial.SelectDataMassLoadingIdentificadoresXMaterial(new DataMassLoading_IdentificadoresXMaterial { IdProcessingFile = IdProcessingFile });
                        foreach (DataMassLoading_IdentificadoresXMaterial DMLIdentificadorXMaterialAux in ListblIdentificadoresXMaterial)
                        {
                            if (DMLIdentificadorXMaterialAux.IsValid)
                            {
                                DMLIdentificadorXMaterialAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                // Valid rows keep any message with visible characters. Blank ones
                                // get the valid text.
                                DMLIdentificadorXMaterialAux.LogMessage = string.IsNullOrWhiteSpace(DMLIdentificadorXMaterialAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLIdentificadorXMaterialAux.LogMessage;
                            }
                            else
                            {
                                // Pending versus failed is decided by whether LogMessage is null
                                // or empty.
                                if (string.IsNullOrEmpty(DMLIdentificadorXMaterialAux.LogMessage))
                                {
                                    DMLIdentificadorXMaterialAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    DMLIdentificadorXMaterialAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending rows are deletable.
                                    DMLIdentificadorXMaterialAux.CanDeleted = true;
                                }
                                else
                                {
                                    DMLIdentificadorXMaterialAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed rows are deletable and keep their text.
                                    DMLIdentificadorXMaterialAux.CanDeleted = true;
                                }
                            }
                        }

                        // fillIdentificadoresXMaterial has no Grid suffix. It still gets a null
                        // search argument like the rest of the first group.
                        fillIdentificadoresXMaterial(ListblIdentificadoresXMaterial, null);
                        // The time stamp follows the fill call.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;

                    #endregion


                    #region RelInvoicesToPedimento

                    // From here each case first checks stcProgressBar.IdProcessingFile > 0. When
                    // it is zero or negative the case skips all work, and the grid and refresh
                    // label keep whatever they showed before.
                    case "RelInvoicesToPedimento":
                        // The guard tests the progress bar id, but the query below uses the
                        // method's IdProcessingFile. A positive progress bar id is needed even
                        // when the argument alone is valid.
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            FacturaBLL blFactura = new FacturaBLL(getLoginInfo());
                            // FacturaBLL serves this case, and Invoice and FacturaPedimentoA24
                            // below as well, each through a different select method.
                            IList<DataMassLoading_RelInvoicesToPedimento> ListDMLRelInvoicesToPedimento = blFactura.SelectDataMassLoading_RelInvoicesToPedimento(new DataMassLoading_RelInvoicesToPedimento { IdProcessingFile = IdProcessingFile });
                            // The search box text is read once before the loop. From this case on
                            // it is passed as the second fill argument instead of null.
                            string search = txbSearch.Text;

                            foreach (DataMassLoading_RelInvoicesToPedimento DMLEAux in ListDMLRelInvoicesToPedimento)
                            {
                                if (DMLEAux.IsValid)
                                {
                                    DMLEAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message, else it gets the
                                    // valid text.
                                    DMLEAux.LogMessage = string.IsNullOrWhiteSpace(DMLEAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLEAux.LogMessage;
                                }
                                else
                                {
                                    // Example: IsValid false with LogMessage null gives 'Y' and
                                    // the pending text. With "Pedimento not found" it gives 'R'
                                    // and keeps that text.
                                    if (string.IsNullOrEmpty(DMLEAux.LogMessage))
                                    {
                                        DMLEAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        DMLEAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows become deletable.
                                        DMLEAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        DMLEAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows become deletable.
                                        DMLEAux.CanDeleted = true;
                                    }
                                }
                            }

                            // The classified rows and the captured search text go to
                            // fillRelInvoicesToPedimento.
                            fillRelInvoicesToPedimento(ListDMLRelInvoicesToPedimento, search);
                            // The label is updated only inside the guard, so a skipped case leaves
                            // the old time in place.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion


                    #region EntryNumbers

                    // EntryNumbers is unguarded, unlike its neighbours, and it passes null rather
                    // than the search text.
                    case "EntryNumbers":

                        EntryNumberBLL blNumerosEntrada = new EntryNumberBLL(getLoginInfo());
                        // The filter carries the method's file id.
                        IList<DataMassLoading_EntryNumbers> ListDMLNumerosEntrada = blNumerosEntrada.SelectDataMassLoadingEntryNumbers(new DataMassLoading_EntryNumbers { IdProcessingFile = IdProcessingFile });

                        foreach (DataMassLoading_EntryNumbers DMLEAux in ListDMLNumerosEntrada)
                        {
                            if (DMLEAux.IsValid)
                            {
                                DMLEAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                // A non-blank message is kept on a valid row. A blank one gets the
                                // valid text.
                                DMLEAux.LogMessage = string.IsNullOrWhiteSpace(DMLEAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLEAux.LogMessage;
                            }
                            else
                            {
                                // An invalid row with null or empty text becomes pending.
                                if (string.IsNullOrEmpty(DMLEAux.LogMessage))
                                {
                                    DMLEAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                    DMLEAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                    // Pending entry-number rows are deletable.
                                    DMLEAux.CanDeleted = true;
                                }
                                else
                                {
                                    DMLEAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                    // Failed entry-number rows are deletable and keep their
                                    // message.
                                    DMLEAux.CanDeleted = true;
                                }
                            }
                        }
                        // fillEntryNumbers receives null as its search argument.
                        fillEntryNumbers(ListDMLNumerosEntrada, null);
                        // The time stamp is set on every run of this case, since there is no
                        // guard.
                        lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        break;

                    #endregion


                    #region Invoice

                    // Invoice is guarded by the progress bar id like the other cases after
                    // RelInvoicesToPedimento.
                    case "Invoice":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            FacturaBLL blFactura = new FacturaBLL(getLoginInfo());
                            // The query id is taken from stcProgressBar rather than the method
                            // argument. If the two differ, this case lists the progress bar's
                            // file, not the one the detail lookup used.
                            int idProcessFile = stcProgressBar.IdProcessingFile;

                            // The select takes the plain int id, not a filter object.
                            IList<DataMassLoading_Invoice> lstDMLInvoice = blFactura.SelectDMLInvoiceByIdProcessingFile(idProcessFile);
                            // The search text is captured before classification and passed to
                            // fillInvoice.
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_Invoice DMLInvoice in lstDMLInvoice)
                            {
                                if (DMLInvoice.IsValid)
                                {
                                    DMLInvoice.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A non-blank invoice message survives on a valid row. Blank
                                    // ones get the valid text.
                                    DMLInvoice.LogMessage = string.IsNullOrWhiteSpace(DMLInvoice.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLInvoice.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(DMLInvoice.LogMessage))
                                    {
                                        DMLInvoice.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        DMLInvoice.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending invoice rows are deletable.
                                        DMLInvoice.CanDeleted = true;
                                    }
                                    else
                                    {
                                        DMLInvoice.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed invoice rows are deletable and keep their
                                        // message.
                                        DMLInvoice.CanDeleted = true;
                                    }
                                }
                            }



                            // The search text is forwarded to fillInvoice along with the rows.
                            fillInvoice(lstDMLInvoice, search);
                            // The stamp is set only when the guard passed.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;

                    #endregion

                    #region InvoiceDetail

                    // InvoiceDetail mirrors Invoice: guarded, and queried by the progress bar's
                    // id.
                    case "InvoiceDetail":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            FacturaDetalleBLL blFacturaDetalle = new FacturaDetalleBLL(getLoginInfo());
                            // As in Invoice, this id can differ from the IdProcessingFile the
                            // detail lookup used.
                            int idProcessFile = stcProgressBar.IdProcessingFile;

                            // FacturaDetalleBLL returns the detail rows for that id.
                            IList<DataMassLoading_InvoiceDetail> lstDMLInvoiceDetail = blFacturaDetalle.SelectDataMassLoading_InvoiceDetailsByIdProcessFile(idProcessFile);
                            // Search text is taken from the text box for the fill call.
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_InvoiceDetail DMLInvoiceDetail in lstDMLInvoiceDetail)
                            {
                                if (DMLInvoiceDetail.IsValid)
                                {
                                    DMLInvoiceDetail.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid detail row keeps a non-blank message. Otherwise it
                                    // gets the valid text.
                                    DMLInvoiceDetail.LogMessage = string.IsNullOrWhiteSpace(DMLInvoiceDetail.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLInvoiceDetail.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row selects pending.
                                    if (string.IsNullOrEmpty(DMLInvoiceDetail.LogMessage))
                                    {
                                        DMLInvoiceDetail.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        DMLInvoiceDetail.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending detail rows are deletable.
                                        DMLInvoiceDetail.CanDeleted = true;
                                    }
                                    else
                                    {
                                        DMLInvoiceDetail.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed detail rows are deletable and keep their message.
                                        DMLInvoiceDetail.CanDeleted = true;
                                    }
                                }
                            }



                            // fillInvoiceDetail receives the rows and the search text.
                            fillInvoiceDetail(lstDMLInvoiceDetail, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;

                    #endregion

                    #region UpdateMaterialDescription

                    // The case label is "UpdateMaterialDescriptionSpanish", longer than its region
                    // name. Only the label must match the stored ProcessType.
                    case "UpdateMaterialDescriptionSpanish":
                        // The guard uses the progress bar id, while the query below uses the
                        // method argument.
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            ParteModeloBLL blPartModel = new ParteModeloBLL(getLoginInfo());
                            // ParteModeloBLL's select takes the int id directly.
                            IList<DataMassLoading_UpdateMaterialDescriptionSpanish> lstUMDS = blPartModel.SelectDataMassLoading_UpdateMaterialDescriptionSpanish(IdProcessingFile);
                            // The search text is read before the rows are classified.
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_UpdateMaterialDescriptionSpanish UMDS in lstUMDS)
                            {
                                if (UMDS.IsValid)
                                {
                                    UMDS.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message. Otherwise it gets the
                                    // valid text.
                                    UMDS.LogMessage = string.IsNullOrWhiteSpace(UMDS.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : UMDS.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row means pending.
                                    if (string.IsNullOrEmpty(UMDS.LogMessage))
                                    {
                                        UMDS.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        UMDS.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows can be deleted.
                                        UMDS.CanDeleted = true;
                                    }
                                    else
                                    {
                                        UMDS.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows can be deleted and keep their message.
                                        UMDS.CanDeleted = true;
                                    }
                                }
                            }
                            // Here the refresh label is set before the fill call, as also in
                            // MaterialSubstitute. An exception inside the filler still leaves the
                            // new time on the label.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());

                            // The rows and search text go to fillUpdateMaterialDescriptionSpanish
                            // last.
                            fillUpdateMaterialDescriptionSpanish(lstUMDS, search);


                        }
                        break;

                    #endregion

                    #region  MaterialSubstitute

                    // MaterialSubstitute queries MaterialStructureBLL with the method argument
                    // after the progress bar guard.
                    case "MaterialSubstitute":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            MaterialStructureBLL blMaterialStructure = new MaterialStructureBLL(getLoginInfo());

                            // The select method with the 2 suffix is used as named, taking the
                            // plain int id.
                            IList<DataMassLoading_MaterialSubstitute> lstMaterialSubstitute = blMaterialStructure.SelectDataMassLoading_MaterialSubstitute2(IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_MaterialSubstitute MDMAux in lstMaterialSubstitute)
                            {
                                if (MDMAux.IsValid)
                                {
                                    MDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A non-blank message stays on a valid row.
                                    MDMAux.LogMessage = string.IsNullOrWhiteSpace(MDMAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : MDMAux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(MDMAux.LogMessage))
                                    {
                                        MDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        MDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending substitute rows are deletable.
                                        MDMAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        MDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed substitute rows are deletable.
                                        MDMAux.CanDeleted = true;
                                    }
                                }
                            }

                            // Label set before filling, so its time precedes the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());

                            // fillMaterialSubstitute gets the rows and the search text.
                            fillMaterialSubstitute(lstMaterialSubstitute, search);
                        }
                        break;
                    #endregion


                    #region  Standar_BOM
                    // The label is "Standard_BOM", though the region reads Standar_BOM. It shares
                    // MaterialStructureBLL with MaterialSubstitute.
                    case "Standard_BOM":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            MaterialStructureBLL blStandardMaterialStructure = new MaterialStructureBLL(getLoginInfo());

                            // Rows are fetched by the method argument after the progress bar
                            // guard.
                            IList<DataMassLoading_StandardBOM> lstStandardBOM = blStandardMaterialStructure.SelectDataMassLoadingStandardBOMByIdProcessingFile(IdProcessingFile);
                            // Search text is forwarded even though this case, like the first
                            // group, overwrites valid messages.
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_StandardBOM DMLSBOM in lstStandardBOM)
                            {
                                if (DMLSBOM.IsValid)
                                {
                                    DMLSBOM.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // Unlike most guarded cases, a valid BOM row's message is
                                    // always replaced with the valid text.
                                    DMLSBOM.LogMessage = Resources.SupplyTrack.ValidDataMassLoading;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row selects pending.
                                    if (string.IsNullOrEmpty(DMLSBOM.LogMessage))
                                    {
                                        DMLSBOM.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        DMLSBOM.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending BOM rows are deletable.
                                        DMLSBOM.CanDeleted = true;
                                    }
                                    else
                                    {
                                        DMLSBOM.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed BOM rows are deletable and keep their message.
                                        DMLSBOM.CanDeleted = true;
                                    }
                                }
                            }
                            // The rows and search text go to fillStandardBOMGrid before the label
                            // is stamped.
                            fillStandardBOMGrid(lstStandardBOM, search);

                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region Materials
                    // From Materials through Order and OrderDetail, the query uses
                    // stcProgressBar.IdProcessingFile rather than the method argument.
                    case "Materials":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            ParteBLL blMat = new ParteBLL(getLoginInfo());

                            // ParteBLL fetches the material rows for the progress bar's file id.
                            IList<DataMassLoading_Material> lstMaterial = blMat.SelectDMLMaterialByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_Material MDMAux in lstMaterial)
                            {
                                if (MDMAux.IsValid)
                                {
                                    MDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid material row keeps a non-blank message. Blank ones
                                    // get the valid text.
                                    MDMAux.LogMessage = string.IsNullOrWhiteSpace(MDMAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : MDMAux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(MDMAux.LogMessage))
                                    {
                                        MDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        MDMAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending material rows are deletable.
                                        MDMAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        MDMAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed material rows are deletable and keep their
                                        // message.
                                        MDMAux.CanDeleted = true;
                                    }
                                }
                            }

                            // fillMaterialGrid gets the rows and the search text.
                            fillMaterialGrid(lstMaterial, search);

                            // The refresh time is stamped after filling.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }

                        break;

                    #endregion

                    #region MaterialsSupplierCustomer

                    // The case label "MaterialsXSupplierCustomer" must match ProcessType exactly.
                    // The row type name is used as it stands.
                    case "MaterialsXSupplierCustomer":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            PartsXSupplierBLL blPartsXSupplier = new PartsXSupplierBLL(getLoginInfo());
                            // PartsXSupplierBLL is queried with the progress bar's id.
                            IList<DataMassLoading_MaterialsSupplierCutomer> lstMaterialsXSupplierCustomer = blPartsXSupplier.SelectDMLMaterialSCByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_MaterialsSupplierCutomer MSCAux in lstMaterialsXSupplierCustomer)
                            {
                                if (MSCAux.IsValid)
                                {
                                    MSCAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A non-blank message stays on a valid row.
                                    MSCAux.LogMessage = string.IsNullOrWhiteSpace(MSCAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : MSCAux.LogMessage;
                                }
                                else
                                {
                                    // Pending is chosen for an invalid row with null or empty
                                    // text.
                                    if (string.IsNullOrEmpty(MSCAux.LogMessage))
                                    {
                                        MSCAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        MSCAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        MSCAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        MSCAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable and keep their message.
                                        MSCAux.CanDeleted = true;
                                    }
                                }
                            }


                            // fillMaterialSCGrid receives the rows and the search text.
                            fillMaterialSCGrid(lstMaterialsXSupplierCustomer, search);

                            // Label stamped after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;

                    #endregion

                    #region  Orders

                    // The case label is the singular "Order", though the region says Orders.
                    case "Order":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            OrdenBLL blOrdenDMLOrder = new OrdenBLL(getLoginInfo());
                            // OrdenBLL is queried by the progress bar's id.
                            IList<DataMassLoading_Order> lstOrdenDML = blOrdenDMLOrder.SelectDMLOrderByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_Order OrdenDMLAux in lstOrdenDML)
                            {
                                if (OrdenDMLAux.IsValid)
                                {
                                    OrdenDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A non-blank message stays on a valid order row.
                                    OrdenDMLAux.LogMessage = string.IsNullOrWhiteSpace(OrdenDMLAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : OrdenDMLAux.LogMessage;
                                }
                                else
                                {
                                    // An invalid order row with null or empty text becomes
                                    // pending.
                                    if (string.IsNullOrEmpty(OrdenDMLAux.LogMessage))
                                    {
                                        OrdenDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        OrdenDMLAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending order rows are deletable.
                                        OrdenDMLAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        OrdenDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed order rows are deletable and keep their message.
                                        OrdenDMLAux.CanDeleted = true;
                                    }

                                }
                            }

                            // fillOrderGrid gets the rows and the search text.
                            fillOrderGrid(lstOrdenDML, search);

                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;

                    #endregion

                    #region  OrderDetail

                    // OrderDetail pairs with Order, using OrdenDetalleBLL and the progress bar's
                    // id.
                    case "OrderDetail":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            OrdenDetalleBLL blODOrderDetail = new OrdenDetalleBLL(getLoginInfo());
                            // Detail rows are selected for the progress bar's file id.
                            IList<DataMassLoading_OrderDetail> lstODDML = blODOrderDetail.SelectDMLOrderDetailByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_OrderDetail ODDMLAux in lstODDML)
                            {
                                if (ODDMLAux.IsValid)
                                {
                                    ODDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid detail row keeps a non-blank message.
                                    ODDMLAux.LogMessage = string.IsNullOrWhiteSpace(ODDMLAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : ODDMLAux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text selects pending.
                                    if (string.IsNullOrEmpty(ODDMLAux.LogMessage))
                                    {
                                        ODDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        ODDMLAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending detail rows are deletable.
                                        ODDMLAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        ODDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed detail rows are deletable.
                                        ODDMLAux.CanDeleted = true;
                                    }
                                }
                            }


                            // fillOrderDetailGrid receives the rows and the search text.
                            fillOrderDetailGrid(lstODDML, search);

                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;

                    #endregion


                    #region  InventarioFisico

                    // InventarioFisico goes back to querying by the method argument after the
                    // progress bar guard.
                    case "InventarioFisico":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            InventoryReportBLL blInventarioFisico = new InventoryReportBLL(getLoginInfo());
                            // InventoryReportBLL returns the physical inventory rows. The local
                            // list name is reused from the Order case but refers to a separate
                            // variable.
                            IList<DataMassLoading_InventarioFisico> lstOrdenDML = blInventarioFisico.SelectDMLInventarioByIdProcessingFile(IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_InventarioFisico DMLInvenFisico in lstOrdenDML)
                            {
                                if (DMLInvenFisico.IsValid)
                                {
                                    DMLInvenFisico.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid inventory row keeps a non-blank message.
                                    DMLInvenFisico.LogMessage = string.IsNullOrWhiteSpace(DMLInvenFisico.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : DMLInvenFisico.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(DMLInvenFisico.LogMessage))
                                    {
                                        DMLInvenFisico.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        DMLInvenFisico.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending inventory rows are deletable.
                                        DMLInvenFisico.CanDeleted = true;
                                    }
                                    else
                                    {
                                        DMLInvenFisico.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed inventory rows are deletable and keep their
                                        // message.
                                        DMLInvenFisico.CanDeleted = true;
                                    }
                                }
                            }

                            // FillInventarioFisico gets the rows and the search text.
                            FillInventarioFisico(lstOrdenDML, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;

                    #endregion
                    #region ConsumptionsByScrap
                    // From ConsumptionsByScrap on, several cases build a filter whose
                    // IdProcessingFile comes from the progress bar.
                    case "ConsumptionsByScrap":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_ConsumptionsByScrap fDefinition = new DataMassLoading_ConsumptionsByScrap();
                            // The filter's id is the progress bar's, not the method argument.
                            fDefinition.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            ConsumptionsByScrapBLL blDefinitionCatalog = new ConsumptionsByScrapBLL(getLoginInfo());
                            IList<DataMassLoading_ConsumptionsByScrap> lstDefinition = new List<DataMassLoading_ConsumptionsByScrap>();
                            // The business call's result becomes the list that is classified and
                            // bound.
                            lstDefinition = blDefinitionCatalog.SelectDMLConsumptionsByScrapByIdProcessingFile(fDefinition);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_ConsumptionsByScrap auxDefinition in lstDefinition)
                            {
                                if (auxDefinition.IsValid)
                                {
                                    auxDefinition.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid scrap row keeps a non-blank message.
                                    auxDefinition.LogMessage = string.IsNullOrWhiteSpace(auxDefinition.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : auxDefinition.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row selects pending.
                                    if (string.IsNullOrEmpty(auxDefinition.LogMessage))
                                    {
                                        auxDefinition.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        auxDefinition.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending scrap rows are deletable.
                                        auxDefinition.CanDeleted = true;
                                    }
                                    else
                                    {
                                        auxDefinition.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed scrap rows are deletable and keep their message.
                                        auxDefinition.CanDeleted = true;
                                    }
                                }
                            }
                            // FillConsumptionsByScrap receives the rows and the search text.
                            FillConsumptionsByScrap(lstDefinition, search);
                            // Stamp after filling.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region UnitsOfMeasure
                    // Units of measure follow the filter-by-progress-bar-id pattern.
                    case "UnitsOfMeasure":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_UnitsOfMeasure filter = new DataMassLoading_UnitsOfMeasure();
                            // The filter id is taken from stcProgressBar.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            UnitMeasureBLL bl = new UnitMeasureBLL(getLoginInfo());
                            IList<DataMassLoading_UnitsOfMeasure> lstObjects = new List<DataMassLoading_UnitsOfMeasure>();
                            // UnitMeasureBLL returns the rows that are classified below.
                            lstObjects = bl.SelectDMLUnitsOfMeasureByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_UnitsOfMeasure aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillUnitsOfMeasure receives the rows and the search text.
                            FillUnitsOfMeasure(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region UOMConversions
                    // UOM conversions are read through ConversionesUnidadesMedidaBLL.
                    case "UOMConversions":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_UOMConversions filter = new DataMassLoading_UOMConversions();
                            // The filter id comes from the progress bar.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            ConversionesUnidadesMedidaBLL bl = new ConversionesUnidadesMedidaBLL(getLoginInfo());
                            IList<DataMassLoading_UOMConversions> lstObjects = new List<DataMassLoading_UOMConversions>();
                            // The business layer's list replaces the empty one created just above.
                            lstObjects = bl.SelectDataMassLoadingUOMConversionsByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_UOMConversions aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid conversion row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending conversion rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed conversion rows are deletable and keep their
                                        // message.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillUOMConversions gets the rows and the search text.
                            FillUOMConversions(lstObjects, search);
                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region PrepedimentoHeader
                    // Prepedimento headers come from PedimentoBLL through a filter set to the
                    // progress bar's id.
                    case "PrepedimentoHeader":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_PrepedimentoHeader filter = new DataMassLoading_PrepedimentoHeader();
                            // The filter id is the progress bar's.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            PedimentoBLL bl = new PedimentoBLL(getLoginInfo());
                            IList<DataMassLoading_PrepedimentoHeader> lstObjects = new List<DataMassLoading_PrepedimentoHeader>();
                            // The list returned here is the one classified and bound.
                            lstObjects = bl.SelectDMLPrepedimentoHeaderByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_PrepedimentoHeader aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid header row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending header rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed header rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillPrepedimentoHeader receives the rows and the search text.
                            FillPrepedimentoHeader(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region TransferProof
                    // TransferProofBLL serves TransferProof, TransferProofDetail and
                    // TransferProofSettling, each with its own select method and filter type.
                    case "TransferProof":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_TransferProof filter = new DataMassLoading_TransferProof();
                            // The filter id is the progress bar's.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            TransferProofBLL bl = new TransferProofBLL(getLoginInfo());
                            IList<DataMassLoading_TransferProof> lstObjects = new List<DataMassLoading_TransferProof>();
                            // Header-level transfer proof rows are selected here.
                            lstObjects = bl.SelectDataMassLoadingTransferProofByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_TransferProof aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable and keep their message.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillTransferProof receives the rows and the search text.
                            FillTransferProof(lstObjects, search);
                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region TransferProofDetail
                    // The detail rows of transfer proofs use a separate filter type but the same
                    // business class.
                    case "TransferProofDetail":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_TransferProofDetail filter = new DataMassLoading_TransferProofDetail();
                            // The filter id comes from the progress bar.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            TransferProofBLL bl = new TransferProofBLL(getLoginInfo());
                            IList<DataMassLoading_TransferProofDetail> lstObjects = new List<DataMassLoading_TransferProofDetail>();
                            // Detail rows are selected through the detail-specific method.
                            lstObjects = bl.SelectDataMassLoadingTransferProofDetailByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_TransferProofDetail aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid detail row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // An invalid detail row with null or empty text becomes
                                    // pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending detail rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed detail rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillTransferProofDetail gets the rows and the search text.
                            FillTransferProofDetail(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region Partidas
                    // The Partidas case differs in how it obtains its login. Its select takes only
                    // the id.
                    case "Partidas":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_Partidas filter = new DataMassLoading_Partidas();
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            // This business object is built with LoginInfo.CurrentLoginInfo
                            // instead of getLoginInfo(). It relies on that static value holding
                            // the same user as the page.
                            DataMassLoading_PartidasBLL bl = new DataMassLoading_PartidasBLL(LoginInfo.CurrentLoginInfo);
                            IList<DataMassLoading_Partidas> lstObjects = new List<DataMassLoading_Partidas>();
                            // Only the filter's IdProcessingFile, copied from the progress bar, is
                            // passed, as a plain int.
                            lstObjects = bl.SelectDMLPartidasByIdProcessingFile(filter.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_Partidas aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable and keep their message.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillPartidas receives the rows and the search text.
                            FillPartidas(lstObjects, search);
                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region Entities

                    // Entities are read through EntidadBLL with the progress bar's id and no
                    // filter object.
                    case "Entities":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            EntidadBLL blEntity = new EntidadBLL(getLoginInfo());
                            // The progress bar id, not the method argument, selects the rows.
                            IList<DataMassLoading_Entities> lstEntityDML = blEntity.SelectDMLEntityByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_Entities EnitityDMLAux in lstEntityDML)
                            {

                                if (EnitityDMLAux.IsValid)
                                {
                                    EnitityDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid entity row keeps a non-blank message.
                                    EnitityDMLAux.LogMessage = string.IsNullOrWhiteSpace(EnitityDMLAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : EnitityDMLAux.LogMessage;
                                }
                                else
                                {
                                    // An invalid entity row with null or empty text becomes
                                    // pending.
                                    if (string.IsNullOrEmpty(EnitityDMLAux.LogMessage))
                                    {
                                        EnitityDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        EnitityDMLAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending entity rows are deletable.
                                        EnitityDMLAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        EnitityDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed entity rows are deletable and keep their message.
                                        EnitityDMLAux.CanDeleted = true;
                                    }
                                }
                            }
                            // fillEntityGrid gets the rows and the search text.
                            fillEntityGrid(lstEntityDML, search);

                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;

                    #endregion

                    #region Locations
                    // Locations mirror Entities, using UbicacionBLL and the progress bar's id. The
                    // loop variable name is reused but is a separate variable.
                    case "Locations":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            UbicacionBLL blLocation = new UbicacionBLL(getLoginInfo());
                            // Rows are selected for the progress bar's file id.
                            IList<DataMassLoading_Locations> lstLocationDML = blLocation.SelectDMLLocationByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_Locations EnitityDMLAux in lstLocationDML)
                            {
                                if (EnitityDMLAux.IsValid)
                                {
                                    EnitityDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid location row keeps a non-blank message.
                                    EnitityDMLAux.LogMessage = string.IsNullOrWhiteSpace(EnitityDMLAux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : EnitityDMLAux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending.
                                    if (string.IsNullOrEmpty(EnitityDMLAux.LogMessage))
                                    {
                                        EnitityDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        EnitityDMLAux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending location rows are deletable.
                                        EnitityDMLAux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        EnitityDMLAux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed location rows are deletable.
                                        EnitityDMLAux.CanDeleted = true;
                                    }
                                }
                            }

                            // fillLocationGrid receives the rows and the search text.
                            fillLocationGrid(lstLocationDML, search);

                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region TransferProofSettling
                    // Settling rows of transfer proofs use TransferProofBLL with a
                    // settling-specific filter.
                    case "TransferProofSettling":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_TransferProofSettling filter = new DataMassLoading_TransferProofSettling();
                            // The filter id is the progress bar's.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            TransferProofBLL bl = new TransferProofBLL(getLoginInfo());
                            IList<DataMassLoading_TransferProofSettling> lstObjects = new List<DataMassLoading_TransferProofSettling>();
                            // Settling rows are selected through their own method.
                            lstObjects = bl.SelectDataMassLoadingTransferProofSettlingByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_TransferProofSettling aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid settling row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable and keep their message.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillTransferProofSettling gets the rows and the search text.
                            FillTransferProofSettling(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region ComentariosXPartida
                    // Comment rows per partida are read through PedimentoDetailNoteBLL.
                    case "ComentariosXPartida":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_ComentariosXPartida filter = new DataMassLoading_ComentariosXPartida();
                            // The filter id comes from the progress bar.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            PedimentoDetailNoteBLL bl = new PedimentoDetailNoteBLL(getLoginInfo());
                            IList<DataMassLoading_ComentariosXPartida> lstObjects = new List<DataMassLoading_ComentariosXPartida>();
                            // The business layer's result is the list classified below.
                            lstObjects = bl.SelectDataMassLoadingComentariosXPartidaByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_ComentariosXPartida aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillComentariosXPartida receives the rows and the search text.
                            FillComentariosXPartida(lstObjects, search);
                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region InfoLayoutSAAIM3FTP
                    // InfoLayoutSAAIM3FTP follows the filter-with-progress-bar-id pattern through
                    // its own business class.
                    case "InfoLayoutSAAIM3FTP":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_InfoLayoutSAAIM3FTP filter = new DataMassLoading_InfoLayoutSAAIM3FTP();
                            // The filter id is the progress bar's.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            InfoLayoutSAAIM3FTPBLL bl = new InfoLayoutSAAIM3FTPBLL(getLoginInfo());
                            IList<DataMassLoading_InfoLayoutSAAIM3FTP> lstObjects = new List<DataMassLoading_InfoLayoutSAAIM3FTP>();
                            // Rows are selected through the filter object.
                            lstObjects = bl.SelectDataMassLoadingInfoLayoutSAAIM3FTPByIdProcessingFile(filter);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_InfoLayoutSAAIM3FTP aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable and keep their message.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillInfoLayoutSAAIM3FTP gets the rows and the search text.
                            FillInfoLayoutSAAIM3FTP(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region InvoiceXImportExportForm
                    // This case passes the progress bar's id straight to the business class, with
                    // no filter object.
                    case "InvoiceXImportExportForm":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            InvoiceXImportExportFormBLL bl = new InvoiceXImportExportFormBLL(getLoginInfo());
                            IList<DataMassLoading_InvoiceXImportExportForm> lstObjects = new List<DataMassLoading_InvoiceXImportExportForm>();
                            // Rows are selected by the progress bar's file id.
                            lstObjects = bl.SelectDataMassLoadingInvoiceXImportExportFormByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_InvoiceXImportExportForm aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillInvoiceXImportExportForm receives the rows and the search text.
                            FillInvoiceXImportExportForm(lstObjects, search);
                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region FacturaPedimentoA24
                    // FacturaPedimentoA24 is the third case served by FacturaBLL, here through a
                    // filter object.
                    case "FacturaPedimentoA24":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_FacturaPedimentoA24 filter = new DataMassLoading_FacturaPedimentoA24();
                            // The filter id comes from the progress bar.
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            FacturaBLL bl = new FacturaBLL(getLoginInfo());
                            IList<DataMassLoading_FacturaPedimentoA24> lstObjects = new List<DataMassLoading_FacturaPedimentoA24>();
                            // The filtered select returns the rows classified below.
                            lstObjects = bl.SelectDMLFacturaPedimentoA24ByIdProcessingFile(filter);

                            String search = txbSearch.Text;

                            foreach (DataMassLoading_FacturaPedimentoA24 aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable and keep their message.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillFacturaPedimentoA24 gets the rows and the search text.
                            FillFacturaPedimentoA24(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                    #region NumerosPedimento
                    // The label is the plural "NumerosPedimento", while the row and business types
                    // use the singular name.
                    case "NumerosPedimento":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_NumeroPedimento filter = new DataMassLoading_NumeroPedimento();
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            DataMassLoading_NumeroPedimentoBLL bl = new DataMassLoading_NumeroPedimentoBLL(getLoginInfo());
                            IList<DataMassLoading_NumeroPedimento> lstObjects = new List<DataMassLoading_NumeroPedimento>();
                            // The select is given the progress bar's id directly, not the filter
                            // built above.
                            lstObjects = bl.SelectDMLNumeroPedimentoByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_NumeroPedimento aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are deletable.
                                        aux.CanDeleted = true;
                                    }
                                }
                            }
                            // FillNumerosPedimento receives the rows and the search text.
                            FillNumerosPedimento(lstObjects, search);
                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region IdentificadoresXFraccion
                    // In IdentificadoresXFraccion, NormasXFraccion and FraccionesxMateriales, an
                    // invalid row that carries a message is not marked deletable. Only pending
                    // rows get CanDeleted true.
                    case "IdentificadoresXFraccion":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_IdentificadoresXFraccion filter = new DataMassLoading_IdentificadoresXFraccion();
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            DataMassLoading_IdentificadoresXFraccionBLL bl = new DataMassLoading_IdentificadoresXFraccionBLL(getLoginInfo());
                            IList<DataMassLoading_IdentificadoresXFraccion> lstObjects = new List<DataMassLoading_IdentificadoresXFraccion>();
                            // The select receives the progress bar's id as an int.
                            lstObjects = bl.SelectDMLIdentificadoresXFraccionByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_IdentificadoresXFraccion aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Example: an invalid row with LogMessage null ends 'Y' and
                                    // deletable. With "Unknown fraction" it ends 'R' with
                                    // CanDeleted false.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Only this pending branch sets CanDeleted true in this
                                        // case.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // CanDeleted is set to false explicitly, so an 'R' row
                                        // here is non-deletable whatever value it was loaded with.
                                        aux.CanDeleted = false;
                                    }
                                }
                            }
                            // FillIdentificadoresXFraccion gets the rows and the search text.
                            FillIdentificadoresXFraccion(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region NormasXFraccion
                    // NormasXFraccion applies the same pending-only deletion rule as
                    // IdentificadoresXFraccion.
                    case "NormasXFraccion":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_NormasXFraccion filter = new DataMassLoading_NormasXFraccion();
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            DataMassLoading_NormasXFraccionBLL bl = new DataMassLoading_NormasXFraccionBLL(getLoginInfo());
                            IList<DataMassLoading_NormasXFraccion> lstObjects = new List<DataMassLoading_NormasXFraccion>();
                            // Rows are selected by the progress bar's id.
                            lstObjects = bl.SelectDMLNormasXFraccionByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_NormasXFraccion aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // Null or empty text on an invalid row gives pending and
                                    // deletable.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Pending rows are the only deletable ones in this case.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are explicitly made non-deletable.
                                        aux.CanDeleted = false;
                                    }
                                }
                            }
                            // FillNormasXFraccion receives the rows and the search text.
                            FillNormasXFraccion(lstObjects, search);
                            // Stamp after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion

                    #region Fraccionesxmateriales
                    // The case label is "FraccionesxMateriales" with a lowercase x, and it must
                    // match ProcessType exactly. It follows the same pending-only deletion rule.
                    case "FraccionesxMateriales":
                        if (stcProgressBar.IdProcessingFile > 0)
                        {
                            DataMassLoading_FraccionesxMateriales filter = new DataMassLoading_FraccionesxMateriales();
                            filter.IdProcessingFile = stcProgressBar.IdProcessingFile;
                            DataMassLoading_FraccionesxMaterialesBLL bl = new DataMassLoading_FraccionesxMaterialesBLL(getLoginInfo());
                            IList<DataMassLoading_FraccionesxMateriales> lstObjects = new List<DataMassLoading_FraccionesxMateriales>();
                            // Rows are selected by the progress bar's id.
                            lstObjects = bl.SelectDMLFraccionesxMaterialesByIdProcessingFile(stcProgressBar.IdProcessingFile);
                            String search = txbSearch.Text;

                            foreach (DataMassLoading_FraccionesxMateriales aux in lstObjects)
                            {
                                if (aux.IsValid)
                                {
                                    aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
                                    // A valid row keeps a non-blank message.
                                    aux.LogMessage = string.IsNullOrWhiteSpace(aux.LogMessage) ? Resources.SupplyTrack.ValidDataMassLoading : aux.LogMessage;
                                }
                                else
                                {
                                    // An invalid row with null or empty text becomes pending and
                                    // deletable.
                                    if (string.IsNullOrEmpty(aux.LogMessage))
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
                                        aux.LogMessage = Resources.SupplyTrack.PendingDataMassLoading;
                                        // Only pending rows are deletable here.
                                        aux.CanDeleted = true;
                                    }
                                    else
                                    {
                                        aux.Status = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
                                        // Failed rows are explicitly made non-deletable.
                                        aux.CanDeleted = false;
                                    }
                                }
                            }
                            // FillFraccionesxMateriales gets the rows and the search text.
                            FillFraccionesxMateriales(lstObjects, search);
                            // Refresh time set after the fill.
                            lblLogRefreshed.Text = Resources.SupplyTrack.LogRefreshed.Replace("###", System.DateTime.Now.ToLocalTime().ToString());
                        }
                        break;
                    #endregion
                }

            }
            else
            {
                // With no detail record, the main grid's source is cleared and rebound, so rows
                // from an earlier file do not stay on screen. The refresh label is left as it was.
                this.grdDataMassLoading.DataSource = null;
                this.grdDataMassLoading.DataBind();
            }
            // These two lines run on every path: a null detail record, an unmatched process type,
            // a skipped progress-bar guard, or a filled grid.
            DivSearchRefresh.Visible = true;
            btnDelete.Visible = true;
        }
        #endregion
        #endregion
    }
}
