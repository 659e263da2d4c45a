/*
 * A serializable entity for one package identifier, with its number, serial, invoice, part/model
 * and quantity data, its links to other records by integer id, its status flags, and child lists
 * of serial-number relations and LORMETO items. Most id getters turn any stored value of zero or
 * less into -1. IdIdentifierP and DateRTA keep null internally but never return null, so callers
 * always get a value to compare against.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects 
{
	/// <summary>
	/// Clase PackageIdentifier de la clase de negocios
	/// </summary> 
	[Serializable]
	[SupplyTrackTable("ST_PackageIdentifier")]
    [GenerateLogAction(false)] 
	public class PackageIdentifier : Generic
	{

	/// <summary>
	/// The -1 starting values match what the id getters return for unset ids, so a new instance
	/// reports -1 for every id.
	/// </summary>
	protected int idPackageIdentifier = -1;
	protected int idBLPackage = -1;
	protected string number = string.Empty;
	protected string serialNumber = string.Empty;
    /// <summary>
    /// Nullable storage, so "no parent identifier" is kept as null rather than as a number. The
    /// IdIdentifierP property changes between null and -1.
    /// </summary>
    protected int? idIdentifierP = null;
	protected string fullNumber = string.Empty;
	protected string invoiceNumber = string.Empty;
	protected string item = string.Empty;
	protected string partModelNumber = string.Empty;
	protected string partModelDescription = string.Empty;
	protected decimal quantity = 0;
	protected string cUM = string.Empty;
	protected int idYMSLocation = -1;
	/// <summary>
	/// Both child lists start empty, so reading them on a new instance gives no null. A setter can
	/// still replace either list with null.
	/// </summary>
	protected IList<RelPackageIdentifierSerialNumber> lstRelPackageIdentifierSerialNumber = new List<RelPackageIdentifierSerialNumber>();
	protected bool storageLevel = false;
	protected bool recived = false;
	protected bool inEquipment = false;
	protected int idReception = -1;
	protected IList<LORMETO> lstLORMETO = new List<LORMETO>();
	protected int idPackingListDetail = -1;
	protected string packageType = string.Empty;
	protected int idStorageWMS = -1;
	protected bool active = true;
	protected int idCargoRelease = -1;
    protected int idStatusWMS = -1;
    protected int idPackingList = -1;
    protected int idPackageIdentifierO = -1;
    protected bool reShipped = false;
    protected int idWWithdrawal = -1;
    protected int idDestinationLocation = -1;
    /// <summary>
    /// Null means no date. DateRTA shows this as DateTime.MinValue.
    /// </summary>
    protected DateTime? dateRTA = null;
    protected int packageIdentifiersReshipped = 0;
    private string packageSettingFullDescription = string.Empty;

    /// <summary>
    /// IdStorehouse is an auto-property, so its -1 default has to be set here. Unlike the id
    /// getters below, it returns any stored value as is, including 0.
    /// </summary>
    public PackageIdentifier()
        {
            IdStorehouse = -1;
        }

        public int IdStorehouse { get; set; }

        public string PackageSettingFullDescription
        {
            get { return packageSettingFullDescription; }
            set { packageSettingFullDescription = value; }
        }

        public int PackageIdentifiersReshipped
        {
            get { return packageIdentifiersReshipped; }
            set { packageIdentifiersReshipped = value; }
        }

        public DateTime? DateRTA
        {
            // Never returns null: an unset date comes back as DateTime.MinValue, and the setter
            // turns MinValue back into null. Setting MinValue and reading it gives MinValue again,
            // while the field holds null.
            get { if (!this.dateRTA.HasValue) return DateTime.MinValue; else return this.dateRTA; }
            set { this.dateRTA = value == DateTime.MinValue ? null : value; }
        }

        public int IdDestinationLocation
        {
            get
            {
                // Setting 0 or any negative value reads back as -1. For example, setting 0 and
                // then reading gives -1, while 57 comes back as 57. The other id getters in this
                // class do the same.
                return idDestinationLocation > 0 ? idDestinationLocation : -1;
            }
            set { idDestinationLocation = value; }
        }

		public int IdWWithdrawal
        {
            get
            {
                return idWWithdrawal > 0 ? idWWithdrawal : -1;
            }
            set { idWWithdrawal = value; }
        }

		public bool ReShipped
        {
            get { return reShipped; }
            set { reShipped = value; }
        }

        public int IdPackageIdentifierO
        {
            get 
            {
                return idPackageIdentifierO > 0 ? idPackageIdentifierO : -1;
            }
            set { idPackageIdentifierO = value; }
        }

		public int IdPackingList
        {
            get 
            {
                return idPackingList > 0 ? idPackingList : -1;
            }
            set { idPackingList = value; }
        }
        public int IdStatusWMS
        {
            get 
            {
                return idStatusWMS > 0 ? idStatusWMS : -1;
            }
            set { idStatusWMS = value; }
        }

        [KeyProperty()]
		public int IdPackageIdentifier
        {
            get 
            {
                // Key property of the entity. A new, unsaved instance reports -1 here.
                return idPackageIdentifier > 0 ? idPackageIdentifier : -1;
            }
            set { idPackageIdentifier = value; }
        }

		public int IdBLPackage
        {
            get 
            {
                return idBLPackage > 0 ? idBLPackage : -1;
            }
            set { idBLPackage = value; }
        }

		public string Number
        {
            get { return number; }
            set { number = value; }
        }

		public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

		public int IdIdentifierP
        {
            get 
            {
                // The setter stores null for any value of zero or less, and the getter turns null
                // into -1. Setting 0 therefore reads back as -1, the same as the other id
                // properties.
                if (!this.idIdentifierP.HasValue) return -1; else return this.idIdentifierP.Value;
            }
            set { this.idIdentifierP = (value > 0 ? (int?)value : null); }
        }

		public string FullNumber
        {
            get { return fullNumber; }
            set { fullNumber = value; }
        }

		public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

		public string Item
        {
            get { return item; }
            set { item = value; }
        }

		public string PartModelNumber
        {
            get { return partModelNumber; }
            set { partModelNumber = value; }
        }

		public string PartModelDescription
        {
            get { return partModelDescription; }
            set { partModelDescription = value; }
        }

		/// <summary>
		/// Decimal, so fractional quantities are kept exactly. A new instance starts at zero.
		/// </summary>
		public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

		public string CUM
        {
            get { return cUM; }
            set { cUM = value; }
        }

		public IList<RelPackageIdentifierSerialNumber> LstRelPackageIdentifierSerialNumber
        {
            get { return lstRelPackageIdentifierSerialNumber; }
            set { lstRelPackageIdentifierSerialNumber = value; }
        }

		public bool StorageLevel
        {
            get { return storageLevel; }
            set { storageLevel = value; }
        }

		public int IdYMSLocation
        {
            get 
            {
                return idYMSLocation > 0 ? idYMSLocation : -1;
            }
            set { idYMSLocation = value; }
        }

		public bool Recived
        {
            get { return recived; }
            set { recived = value; }
        }

		public bool InEquipment
        {
            get { return inEquipment; }
            set { inEquipment = value; }
        }

		public int IdReception
        {
            get 
            {
                return idReception > 0 ? idReception : -1;
            }
            set { idReception = value; }
        }

		public IList<LORMETO> LstLORMETO
        {
            get { return lstLORMETO; }
            set { lstLORMETO = value; }
        }

		public int IdPackingListDetail
        {
            get 
            {
                return idPackingListDetail > 0 ? idPackingListDetail : -1;
            }
            set { idPackingListDetail = value; }
        }

		public string PackageType
        {
            get { return packageType; }
            set { packageType = value; }
        }

		public int IdStorageWMS
        {
            get 
            {
                return idStorageWMS > 0 ? idStorageWMS : -1;
            }
            set { idStorageWMS = value; }
        }

		public bool Active
        {
            get { return active; }
            set { active = value; }
        }

		public int IdCargoRelease
        {
            get 
            {
                return idCargoRelease > 0 ? idCargoRelease : -1;
            }
            set { idCargoRelease = value; }
        }
    }
}
