/*
 * Writes negative-result synchronization data to the database through named template commands
 * built on the ResultNegativeBLL given to the GenericServerDAL base. Each method creates its
 * command with CreateTemplateCommand, binds fields from a SyncResultNegative as parameters and
 * runs ExecuteUpdate, returning nothing to the caller. SyncObject sends the whole record, while
 * UpdateAvailableQuantityInvoiceDetail sends only one invoice detail quantity.
 */
using System;
using SupplyTrack.InventoryEngine.BLL;
using Brimelor.Shared.ORM.DataAccess;
using InventoryEngine.Shared.Communication.Synchronization;
using Brimelor.Shared.ORM.Exceptions;
using System.Data.SqlClient;

namespace SupplyTrack.InventoryEngine.DAL
{
    internal class ResultNegativeDAL : GenericServerDAL<ResultNegativeBLL>
    {
        internal ResultNegativeDAL(ResultNegativeBLL bll)
            : base(bll)
        {
        }

        internal void SyncObject(int IdSyncWindow, SyncResultNegative syncObj)
        {
            DataCommand command = CreateTemplateCommand("SyncObject");

            // /////////////// Generic ////////////////////// //
            command.AddParameter("@IdSyncWindow", IdSyncWindow);

            // /////////////// Campos ////////////////////// //                        
            command.AddParameter("@GuidCompany", syncObj.IdCompany);

            // All three output references are bound, the invoice detail, the import/export form
            // detail and the transfer proof reconciliation, and their values are passed as they
            // come.
            command.AddParameter("@GuidInvoiceDetailOutput", syncObj.IdInvoiceDetailOutput);
            command.AddParameter("@GuidImportExportFormDetailOutput", syncObj.IdImportExportFormDetailOutput);
            command.AddParameter("@GuidTransferProofReconciliationOutput", syncObj.IdTransferProofReconciliationOutput);
            command.AddParameter("@GuidMaterial", syncObj.IdMaterial);
            command.AddParameter("@GuidUnit", syncObj.IdUnit);
                                    
            command.AddParameter("@RequiredQuantity", syncObj.RequiredQuantity);
            command.AddParameter("@ScrapQuantity", syncObj.ScrapQuantity);
            command.AddParameter("@TotalQuantity", syncObj.TotalQuantity);
            command.AddParameter("@WasteQuantity", syncObj.WasteQuantity);
            command.AddParameter("@Active", syncObj.Active);
            // ObjectGuid, ObjectType and ObjectVersion identify the synchronized object and its
            // version to the command.
            command.AddParameter("@ObjectGuid", syncObj.ObjectGuid);
            command.AddParameter("@ObjectType", syncObj.ObjectType);
            command.AddParameter("@ObjectVersion", syncObj.ObjectVersion);
            command.AddParameter("@Type", syncObj.Type);
            command.AddParameter("@Reason", syncObj.Reason);
            command.AddParameter("@GuidMaterialStructure", syncObj.IdMaterialStructure);
            command.AddParameter("@GuidResultReport", syncObj.IdResultReport);

            command.ExecuteUpdate();
        }

        /// <summary>
        /// Binds only the invoice detail output reference and its available quantity from the sync
        /// object, so this command sets a single quantity rather than the full record.
        /// </summary>
        internal void UpdateAvailableQuantityInvoiceDetail(SyncResultNegative syncResultNegative)
        {
            DataCommand command = CreateTemplateCommand("UpdateAvailableQuantityInvoiceDetail");                    
            
            command.AddParameter("@GuidInvoiceDetailOutput", syncResultNegative.IdInvoiceDetailOutput);
            command.AddParameter("@AvailableQuantity", syncResultNegative.AvailableQuantity_InvoiceDetailOutput);

            command.ExecuteUpdate();
        }
    }
}
