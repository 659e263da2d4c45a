/*
 * Collects search criteria for package data in one mutable object: callers set the properties they
 * need and leave the rest at their initial values. Most ids start at -1, most text starts as an
 * empty string and the three-state flags start as null, so an untouched criterion can be told
 * apart from a real one. Nearly every property passes straight through to its field. The
 * exceptions are Culture, which keeps two characters, IdPackageSettings, which reads non-positive
 * ids as -1, and IdReception, whose setter can switch WMSReceived on, so the order of those
 * assignments matters.
 */
using System;

namespace SupplyTrack.Objects { 
	/// <summary>
	/// Object used for packaging data search porpuse.
	/// </summary>
	/// 
  public class BLPackageFinder {
       
    /// <summary>
    /// Every id field here except idWMSLocation uses -1 as its unset value, and every getter except
    /// IdPackageSettings returns the stored number as it is, so a caller that sets 0 reads 0 back.
    /// </summary>
    protected int idPackingList = -1;
    protected string culture = string.Empty;
    protected bool bulkPackage = false;
    protected string lstIdBLPackage = string.Empty;
    protected bool yMSReception = false;
    protected bool disagregateIdentifiers = false;
    protected bool maxLevel = false;
    protected int idBLPackage = -1;
    protected bool disagregateContents = false;
    protected int idLocation = -1;
    protected int idPart = -1;
    protected int idModel = -1;
    protected int idReception = -1;
    protected int idStatusWMS = -1;
    /// <summary>
    /// Unlike the other ids, the WMS location is nullable and starts as null instead of -1.
    /// </summary>
    protected int? idWMSLocation = null;
    protected bool storageWMS = false;
    protected int idDestinationLocation = -1;
    protected int idYMSLocation = -1;
    protected int idTransportDocument = -1;
    protected int idPurchaseInvoice = -1;
    protected int idSaleInvoice = -1;
    protected int idPurchaseOrder = -1;
    protected int idSaleOrder = -1;
    /// <summary>
    /// Besides its own setter, this flag is set to true when IdReception receives a positive id.
    /// </summary>
    protected bool wMSReceived = false;
    /// <summary>
    /// Like the other bool? fields, this starts as null, a third state apart from true and false.
    /// </summary>
    protected bool? assigned = null;
    protected bool pendingForWMS = false;
    protected bool yMSPendingForWMS = false;
    protected int idCustomer = -1;
    protected int idSupplier = -1;
    protected int idCargoRelease = -1;
    protected string receptionNumber = string.Empty;
    protected string invoiceNumber = string.Empty;
    protected string orderNumber = string.Empty;
    protected DateTime? receptionDate = null;
    protected int idCargoReleaseDetail = -1;
    protected bool? orderAsc = null;
    protected bool wMSNew = false;
    protected string cargoReleaseNumber = string.Empty;
    protected string cargoReleasePRONumber = string.Empty;
    protected string trackingNumberCargoRelease = string.Empty;
    protected string equipmentNumber = string.Empty;
    protected string invoiceNumbrer = string.Empty;
    protected int idTransportSupplier = -1;
    protected bool? reShipped = null;
    protected string idShippers = string.Empty;
    protected int idWWithdrawal = -1;
    protected int idWWithdrawalDetail = -1;
    protected string wWithdrawalNumber = string.Empty;
    protected int idBLPackageO = -1;
    protected bool? crossDocking = null;
    protected int idPackageSettings = -1;
    protected string importExportForm = string.Empty;
    protected string blMaster = string.Empty;
    protected string trackingNumber = string.Empty;
    protected string lstIdPackingList = string.Empty;
    protected int idBLMaster = -1;
    protected string releaseNumber = string.Empty;
    protected int idRelease = -1;
    protected bool? inStock = null;
    protected int idSCMInvoice = -1;
    protected bool? relatedToSCMInvoice = null;
    protected int idServiceInvoiceDetail = -1;
    protected bool? inEquipment = null;
    protected int idInvoice = -1;
    protected int idIdentifierP = -1;
    protected int idMaxMinEvent = -1;
    protected bool? all = null;
    /// <summary>
    /// Quantity also uses -1 as its unset value, so a real quantity of zero stays distinct from one
    /// that was never set.
    /// </summary>
    protected decimal quantity = -1;
    protected int idPackageType = -1;
    /// <summary>
    /// This field and controlNumberDPackingList have no initializer, so they start as null, not as
    /// an empty string like the other text fields.
    /// </summary>
    protected string trackingNumberDPackingList;

    public int IdPackageType {
      get { return idPackageType; }
      set { idPackageType = value; }

    }

    public decimal Quantity {
      get { return quantity; }
      set { quantity = value; }
    }

    public int IdInvoice {
      get { return idInvoice; }
      set { idInvoice = value; }
    }

    public bool? InEquipment {
      get { return inEquipment; }
      set { inEquipment = value; }
    }

    public int IdServiceInvoiceDetail {
      get { return idServiceInvoiceDetail; }
      set { idServiceInvoiceDetail = value; }
    }

    public bool? RelatedToSCMInvoice {
      get { return relatedToSCMInvoice; }
      set { relatedToSCMInvoice = value; }
    }

    public int IdSCMInvoice {
      get { return idSCMInvoice; }
      set { idSCMInvoice = value; }
    }

    public bool? InStock {
      get { return inStock; }
      set { inStock = value; }
    }

    public int IdRelease {
      get { return idRelease; }
      set { idRelease = value; }
    }

    public int IdMaxMinEvent {
      get { return idMaxMinEvent; }
      set { idMaxMinEvent = value; }
    }

    public string LstIdPackingList {
      get { return lstIdPackingList; }
      set { lstIdPackingList = value; }
    }    

    public string TrackingNumber {
      get { return trackingNumber; }
      set { trackingNumber = value; }
    }

    public string BlMaster {
      get { return blMaster; }
      set { blMaster = value; }
    }

    /// <summary>
    /// Returns id package settings registry
    /// </summary>
    public int IdPackageSettings {
      // Folds zero and negative ids into -1: a stored 0 or -5 reads back as -1, while a stored 12
      // reads back as 12. The setter still stores the raw value.
      get { return idPackageSettings > 0 ? idPackageSettings : -1; }
      set { idPackageSettings = value; }
    }

    public bool? CrossDocking {
      get { return crossDocking; }
      set { crossDocking = value; }
    }

    public int IdBLPackageO {
      get { return idBLPackageO; }
      set { idBLPackageO = value; }
    }

    public string IdShippers {
      get { return idShippers; }
      set { idShippers = value; }
    }
    
    public bool? ReShipped {
      get { return reShipped; }
      set { reShipped = value; }
    }

    public int IdTransportSupplier {
      get { return idTransportSupplier; }
      set { idTransportSupplier = value; }
    }    

    public int IdCustomer {
      get { return idCustomer; }
      set { idCustomer = value; }
    }

    public int IdSupplier {
      get { return idSupplier; }
      set { idSupplier = value; }
    }

    public int IdModel {
      get { return idModel; }
      set { idModel = value; }
    }

    public int IdPart {
      get { return idPart; }
      set { idPart = value; }
    }

    /// <summary>
    /// Backed by invoiceNumbrer, a different field from the one behind InvoiceNumber, so setting
    /// one leaves the other unchanged.
    /// </summary>
    public string InvoiceNumbrer {
      get { return invoiceNumbrer; }
      set { invoiceNumbrer = value; }
    }

    public string OrderNumber {
      get { return orderNumber; }
      set { orderNumber = value; }
    }

    public string EquipmentNumber {
      get { return equipmentNumber; }
      set { equipmentNumber = value; }
    }

    public string TrackingNumberCargoRelease {
      get { return trackingNumberCargoRelease; }
      set { trackingNumberCargoRelease = value; }
    }

    public string CargoReleasePRONumber {
      get { return cargoReleasePRONumber; }
      set { cargoReleasePRONumber = value; }
    }

    public string CargoReleaseNumber {
      get { return cargoReleaseNumber; }
      set { cargoReleaseNumber = value; }
    }

    public int IdCargoRelease {
      get { return idCargoRelease; }
      set { idCargoRelease = value; }
    }
    public string WWithdrawalNumber {
      get { return wWithdrawalNumber; }
      set { wWithdrawalNumber = value; }
    }

    public int IdWWithdrawal {
      get { return idWWithdrawal; }
      set { idWWithdrawal = value; }
    }

    public int IdWWithdrawalDetail {
      get { return idWWithdrawalDetail; }
      set { idWWithdrawalDetail = value; }
    }

    public bool? OrderAsc {
      get { return orderAsc; }
      set { orderAsc = value; }
    }

    public int IdCargoReleaseDetail {
      get { return idCargoReleaseDetail; }
      set { idCargoReleaseDetail = value; }
    }

    public DateTime? ReceptionDate {
      get { return receptionDate; }
      set { receptionDate = value; }
    }

    public string InvoiceNumber {
      get { return invoiceNumber; }
      set { invoiceNumber = value; }
    }

    public string ReceptionNumber {
      get { return receptionNumber; }
      set { receptionNumber = value; }
    }

    public int IdPackingList {
			get { return idPackingList; }
			set { idPackingList = value; }
		}
		public string Culture {
			get { return culture; }
      // Keeps only the first two characters: "es-MX" is stored as "es", and a one-character or
      // empty value becomes an empty string. A null value throws when its Length is read, and the
      // field keeps its old value.
      set { culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; }
		}		
		public bool BulkPackage {
			get { return bulkPackage; }
			set { bulkPackage = value; }
		}		
		public string LstIdBLPackage {
			get { return lstIdBLPackage; }
			set { lstIdBLPackage = value; }
		}		
		public bool YMSReception {
			get { return yMSReception; }
			set { yMSReception = value; }
		}		
		public bool DisagregateIdentifiers {
			get { return disagregateIdentifiers; }
			set { disagregateIdentifiers = value; }
		}		
		public bool MaxLevel {
			get { return maxLevel; }
			set { maxLevel = value; }
		}		
		public int IdBLPackage {
			get { return idBLPackage; }
			set { idBLPackage = value; }
		}		
		public bool DisagregateContents {
			get { return disagregateContents; }
			set { disagregateContents = value; }
		}		
		public int IdLocation {
			get { return idLocation; }
			set { idLocation = value; }
		}		
		public int IdReception {
			get { return idReception; }
			set {
         // A positive reception id also turns WMSReceived on; for example, IdReception = 7 sets it
         // to true, while 0 or -1 leaves it as it was. Nothing in this setter ever sets it back to
         // false.
         if (value > 0) {
           wMSReceived = true;
         }
         // The id is stored whatever its sign, so a later -1 replaces an earlier positive id but
         // leaves WMSReceived true.
         idReception = value; 
       }
		}		
		public int IdStatusWMS {
			get { return idStatusWMS; }
			set { idStatusWMS = value; }
		}		
		public int? IdWMSLocation {
			get { return idWMSLocation; }
			set { idWMSLocation = value; }
		}		
		public bool StorageWMS {
			get { return storageWMS; }
			set { storageWMS = value; }
		}		
		public int IdDestinationLocation {
			get { return idDestinationLocation; }
			set { idDestinationLocation = value; }
		}		
		public int IdYMSLocation {
			get { return idYMSLocation; }
			set { idYMSLocation = value; }
		}		
		public int IdTransportDocument {
			get { return idTransportDocument; }
			set { idTransportDocument = value; }
		}		
		public int IdPurchaseInvoice {
			get { return idPurchaseInvoice; }
			set { idPurchaseInvoice = value; }
		}		
		public int IdSaleInvoice {
			get { return idSaleInvoice; }
			set { idSaleInvoice = value; }
		}		
		public int IdPurchaseOrder {
			get { return idPurchaseOrder; }
			set { idPurchaseOrder = value; }
		}		
		public int IdSaleOrder {
			get { return idSaleOrder; }
			set { idSaleOrder = value; }
		}		
		/// <summary>
		/// Assigning this after IdReception overrides the flag the reception setter raised.
		/// Assigning it before lets a later positive IdReception turn it true again, so the final
		/// value depends on the order of the two assignments.
		/// </summary>
		public bool WMSReceived {
			get { return wMSReceived; }
			set { wMSReceived = value; }
		}		
		public bool? Assigned {
			get { return assigned; }
			set { assigned = value; }
		}		
		public bool PendingForWMS {
			get { return pendingForWMS; }
			set { pendingForWMS = value; }
		}		
		public bool YMSPendingForWMS {
			get { return yMSPendingForWMS; }
			set { yMSPendingForWMS = value; }
		}		
		public bool WMSNew {
			get { return wMSNew; }
			set { wMSNew = value; }
		}		
		public string ImportExportForm {
			get { return importExportForm; }
			set { importExportForm = value; }
		}		
		public int IdBLMaster {
			get { return idBLMaster; }
			set { idBLMaster = value; }
		}		
		public string ReleaseNumber {
			get { return releaseNumber; }
			set { releaseNumber = value; }
		}		
		public int IdIdentifierP {
			get { return idIdentifierP; }
			set { idIdentifierP = value; }
		}		
		/// <summary>
		/// Follows the same three-state pattern as the other bool? criteria and starts as null.
		/// </summary>
		public bool? All {
			get { return all; }
			set { all = value; }
		}

		public string TrackingNumberDPackingList {
			get { return trackingNumberDPackingList; }
			set {trackingNumberDPackingList = value; }
		}

    /// <summary>
    /// Its backing field is declared below the property and, with no initializer, reads as null
    /// until something sets it.
    /// </summary>
    public string ControlNumberDPackingList
    {
			get { return controlNumberDPackingList; }
			set {controlNumberDPackingList = value; }
		}

    protected string controlNumberDPackingList;
	}
}
