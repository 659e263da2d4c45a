/*
 * Data access for positive inventory results in the engine's synchronization. SyncObject writes
 * one synchronized result into a given sync window through the SyncObject command template,
 * sending each field of the SyncResultPositive as a named parameter. The two update methods set
 * the available quantity of an import/export form detail or of an invoice detail. Each method
 * creates its command from a template by name, adds parameters and runs it as an update.
 */
using System;
using InventoryEngine.Shared.ObjectModels;
using SupplyTrack.InventoryEngine.BLL;
using Brimelor.Shared.ORM.DataAccess;
using SupplyTrack.Shared.Communication;
using InventoryEngine.Shared.Communication.Synchronization;

namespace SupplyTrack.InventoryEngine.DAL
{
    internal class ResultPositiveDAL : GenericServerDAL<ResultPositiveBLL>
    {
        internal ResultPositiveDAL(ResultPositiveBLL bll) : base(bll)
        {
        }

        internal void SyncObject(int IdSyncWindow, SyncResultPositive syncObj)
        {
            DataCommand command = CreateTemplateCommand("SyncObject");
            command.AddParameter("@IdSyncWindow", IdSyncWindow);
            // Each Id property of the sync object is sent under a @Guid-prefixed parameter name,
            // as with IdCompany to @GuidCompany here. The window itself goes by its integer id.
            command.AddParameter("@GuidCompany", syncObj.IdCompany);
            command.AddParameter("@GuidInvoiceDetailInput", syncObj.IdInvoiceDetailInput);
            command.AddParameter("@GuidImportExportFormDetailInput", syncObj.IdImportExportFormDetailInput);
            command.AddParameter("@GuidInvoiceDetailOutput", syncObj.IdInvoiceDetailOutput);
            command.AddParameter("@GuidImportExportFormDetailOutput", syncObj.IdImportExportFormDetailOutput);
            command.AddParameter("@GuidTransferProofReconciliationOutput", syncObj.IdTransferProofReconciliationOutput);
            command.AddParameter("@GuidMaterial", syncObj.IdMaterial);
            command.AddParameter("@GuidUnit", syncObj.IdUnit);
            // The six quantities from current to waste are passed as they are and no totals are
            // computed here, so TotalQuantity must already be set on the sync object.
            command.AddParameter("@CurrentQuantity", syncObj.CurrentQuantity);
            command.AddParameter("@PreviousQuantity", syncObj.PreviousQuantity);
            command.AddParameter("@RequiredQuantity", syncObj.RequiredQuantity);
            command.AddParameter("@ScrapQuantity", syncObj.ScrapQuantity);
            command.AddParameter("@TotalQuantity", syncObj.TotalQuantity);
            command.AddParameter("@WasteQuantity", syncObj.WasteQuantity);
            command.AddParameter("@Active", syncObj.Active);
            command.AddParameter("@ObjectGuid", syncObj.ObjectGuid);
            command.AddParameter("@ObjectType", syncObj.ObjectType);
            command.AddParameter("@ObjectVersion", syncObj.ObjectVersion);
            command.AddParameter("@Type", syncObj.Type);
            command.AddParameter("@GuidMaterialStructure", syncObj.IdMaterialStructure);
            command.AddParameter("@ModelQuantity", syncObj.ModelQuantity);
            command.AddParameter("@OriginalQuantity", syncObj.OriginalQuantity);
            // Each measure unit conversion id is sent next to its factor, BOM to model and BOM to
            // part, as matching pairs of parameters.
            command.AddParameter("@GuidMeasureUnitConversionBOMtoModel", syncObj.IdMeasureUnitConversionBOMtoModel);
            command.AddParameter("@FactorBOMtoModel", syncObj.FactorBOMtoModel);
            command.AddParameter("@GuidMeasureUnitConversionBOMtoPart", syncObj.IdMeasureUnitConversionBOMtoPart);
            command.AddParameter("@FactorBOMtoPart", syncObj.FactorBOMtoPart);
            command.AddParameter("@DischargeType", syncObj.DischargeType);
            command.AddParameter("@GuidResultReport", syncObj.IdResultReport);
            // Nothing from ExecuteUpdate is handed back to the caller.
            command.ExecuteUpdate();
        }

        internal void UpdateImportExportFormQuantities(SyncImportExportFormDetail syncImportExportFormDetail)
        {
            DataCommand command = CreateTemplateCommand("UpdateImportExportFormQuantities");
            command.AddParameter("@GuidImportExportFormDetail", syncImportExportFormDetail.IdImportExportFormDetail);
            command.AddParameter("@AvailableQuantity", syncImportExportFormDetail.AvailableQuantity);
            // Only the available quantity is sent for the form detail identified by its GUID; no
            // other field of the detail is passed.
            command.ExecuteUpdate();
        }

        internal void UpdateAvailableQuantityInvoiceDetail(SyncInvoiceDetail syncInvoiceDetail)
        {
            DataCommand command = CreateTemplateCommand("UpdateAvailableQuantityInvoiceDetail");
            command.AddParameter("@GuidInvoiceDetail", syncInvoiceDetail.IdInvoiceDetail);
            // As with form details, only the available quantity is sent for the invoice detail
            // identified by its GUID.
            command.AddParameter("@AvailableQuantity", syncInvoiceDetail.AvailableQuantity);
            command.ExecuteUpdate();
        }
    }
}
