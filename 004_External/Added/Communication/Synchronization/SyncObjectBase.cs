using System;
using Brimelor.Shared.ORM.DataAccess;

namespace InventoryEngine.Shared.Communication.Synchronization
{
    /// <summary>
    /// What every synced object carries; its object type is the class name without the "Sync" prefix
    /// (the name the server's template commands go by).
    /// </summary>
    [Serializable]
    public abstract class SyncObjectBase : SyncObject
    {
        public long ObjectVersion { get; set; }
        public DateTime? ObjectDate { get; set; }
        public string ObjectDescription { get; set; }
        public Guid ObjectGuid { get; set; }
        public Guid IdCompany { get; set; }

        public virtual string ObjectType
        {
            get { return GetType().Name.Substring(4); }
        }

        [NotSelect]
        public SyncCompany OwnCompany { get; set; }
    }

    // Catalogs and documents sent to the client by a data synchronization.
    [Serializable] public class SyncCountry : SyncObjectBase { }
    [Serializable] public class SyncMeasureUnit : SyncObjectBase { }
    [Serializable] public class SyncMeasureUnitConversion : SyncObjectBase { }
    [Serializable] public class SyncCustomsPort : SyncObjectBase { }
    [Serializable] public class SyncDestination : SyncObjectBase { }
    [Serializable] public class SyncPatent : SyncObjectBase { }
    [Serializable] public class SyncCurrency : SyncObjectBase { }
    [Serializable] public class SyncPaymentForm : SyncObjectBase { }
    [Serializable] public class SyncEntity : SyncObjectBase { }
    [Serializable] public class SyncTariffItem : SyncObjectBase { }
    [Serializable] public class SyncCustomsCode : SyncObjectBase { }
    [Serializable] public class SyncMaterialType : SyncObjectBase { }
    [Serializable] public class SyncMaterial : SyncObjectBase { }
    [Serializable] public class SyncMaterialStructure : SyncObjectBase { }
    [Serializable] public class SyncMaterialSubstitute : SyncObjectBase { }
    [Serializable] public class SyncPhysicalInventory : SyncObjectBase { }
    [Serializable] public class SyncInvoice : SyncObjectBase { }
    [Serializable] public class SyncScrapByInvoice : SyncObjectBase { }
    [Serializable] public class SyncTransferProof : SyncObjectBase { }
    [Serializable] public class SyncTransferProofDetail : SyncObjectBase { }
    [Serializable] public class SyncTransferProofReconciliation : SyncObjectBase { }
    [Serializable] public class SyncImportExportForm : SyncObjectBase { }
    [Serializable] public class SyncPartida : SyncObjectBase { }
    [Serializable] public class SyncCompanyCertification : SyncObjectBase { }
    [Serializable] public class SyncCompanyCertificationDetail : SyncObjectBase { }

    /// <summary>
    /// An invoice line and the quantity of it not yet discharged.
    /// </summary>
    [Serializable]
    public class SyncInvoiceDetail : SyncObjectBase
    {
        public Guid IdInvoiceDetail { get; set; }
        public double AvailableQuantity { get; set; }
    }

    /// <summary>
    /// A pedimento line and the quantity of it not yet discharged.
    /// </summary>
    [Serializable]
    public class SyncImportExportFormDetail : SyncObjectBase
    {
        public Guid IdImportExportFormDetail { get; set; }
        public double AvailableQuantity { get; set; }
    }

    /// <summary>
    /// The client sends it while a request is running to cancel it.
    /// </summary>
    [Serializable]
    public class SyncErrorMessage : ServiceObject
    {
    }
}
