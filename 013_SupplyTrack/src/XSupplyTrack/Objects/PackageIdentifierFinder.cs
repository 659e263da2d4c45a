/*
 * A plain set of search criteria for package identifiers: ids, text values, include flags and
 * three-state filters, each with a public property. Every property stores and returns its value as
 * given, with two exceptions. Culture keeps only the first two characters, and the SerialNumber
 * setter stores an empty string. Unlike PackageIdentifier, the id getters do no normalization, so
 * a 0 set here is returned as 0 rather than -1.
 */
using System;

namespace SupplyTrack.Objects 
{
    /// <summary>
    /// Clase para buscar identificadores a traves de filtros por propiedades
    /// </summary>
    public class PackageIdentifierFinder
    {
        /// <summary>
        /// Id criteria start at -1. No getter in this class turns zero into -1, so 0 and -1 remain
        /// different values for whatever reads the finder.
        /// </summary>
        protected int idBLPackage = -1;
        public int IdBLPackage
        {
            get { return idBLPackage; }
            set { idBLPackage = value; }
        }
        protected int idPackageIdentifier = -1;
        public int IdPackageIdentifier
        {
            get { return idPackageIdentifier; }
            set { idPackageIdentifier = value; }
        }
        protected int idPackingListDetail = -1;
        public int IdPackingListDetail
        {
            get { return idPackingListDetail; }
            set { idPackingListDetail = value; }
        }
        protected int idPackingList = -1;
        public int IdPackingList
        {
            get { return idPackingList; }
            set { idPackingList = value; }
        }
        protected bool withSerialNumber = false;
        public bool WithSerialNumber
        {
            get { return withSerialNumber; }
            set { withSerialNumber = value; }
        }
        /// <summary>
        /// Starts empty and is replaced only through the Culture setter, which shortens the value.
        /// </summary>
        protected string culture = string.Empty;
        public string Culture
        {
            get { return culture; }
            // Keeps only the first two characters: "es-MX" is stored as "es" and "en" stays "en".
            // A one-character or empty value is stored as an empty string.
            set { culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; }
        }
        protected bool withSerialNumberPackage = false;
        public bool WithSerialNumberPackage
        {
            get { return withSerialNumberPackage; }
            set { withSerialNumberPackage = value; }
        }
        protected bool withPartModel = false;
        public bool WithPartModel
        {
            get { return withPartModel; }
            set { withPartModel = value; }
        }
        protected int idWMSLocation = -1;
        public int IdWMSLocation
        {
            get { return idWMSLocation; }
            set { idWMSLocation = value; }
        }
        protected int idIdentifierP = -1;
        public int IdIdentifierP
        {
            get { return idIdentifierP; }
            set { idIdentifierP = value; }
        }
        protected string number = string.Empty;
        public string Number
        {
            get { return number; }
            set { number = value; }
        }
        protected int idYMSLocation = -1;
        public int IdYMSLocation
        {
            get { return idYMSLocation; }
            set { idYMSLocation = value; }
        }
        /// <summary>
        /// Three-state criterion: null is a third value besides true and false. This is used for
        /// InEquipment, Active, Assigned, ReShipped, MaxPackageIdentifier, WithActiveParent and
        /// AllLevels.
        /// </summary>
        protected bool? inEquipment = null;
        public Nullable<bool> InEquipment
        {
            get { return inEquipment; }
            set { inEquipment = value; }
        }
        protected int idReception = -1;
        public int IdReception
        {
            get { return idReception; }
            set { idReception = value; }
        }
        protected int idPart = -1;
        public int IdPart
        {
            get { return idPart; }
            set { idPart = value; }
        }
        protected int idModel = -1;
        public int IdModel
        {
            get { return idModel; }
            set { idModel = value; }
        }
        protected bool withLORMETO = false;
        public bool WithLORMETO
        {
            get { return withLORMETO; }
            set { withLORMETO = value; }
        }
        protected int idStorageWMS = -1;
        public int IdStorageWMS
        {
            get { return idStorageWMS; }
            set { idStorageWMS = value; }
        }
        protected string serialNumber = string.Empty;
        public string SerialNumber
        {
            get { return serialNumber; }
            // The setter ignores the incoming value and stores an empty string, so SerialNumber
            // always reads back as empty.
            set { serialNumber = string.Empty; }
        }
        protected bool? active = null;
        public Nullable<bool> Active
        {
            get { return active; }
            set { active = value; }
        }
        protected int idLocation = -1;
        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }
        protected int idCargoRelease = -1;
        public int IdCargoRelease
        {
            get { return idCargoRelease; }
            set { idCargoRelease = value; }
        }
        protected bool? assigned = null;
        public Nullable<bool> Assigned
        {
            get { return assigned; }
            set { assigned = value; }
        }
        protected int idStatusWMS = -1;
        public int IdStatusWMS
        {
            get { return idStatusWMS; }
            set { idStatusWMS = value; }
        }
        /// <summary>
        /// Plain bool flags such as CargoRelease, CrossDocking and WWithdrawal have only two states
        /// and start false. Unlike the nullable criteria, false here cannot be told apart from not
        /// having been set.
        /// </summary>
        protected bool cargoRelease = false;
        public bool CargoRelease
        {
            get { return cargoRelease;}
            set { cargoRelease = value;}
        }
        protected int idCargoReleaseDetail = -1;
        public int IdCargoReleaseDetail
        {
            get { return idCargoReleaseDetail; }
            set { idCargoReleaseDetail = value; }
        }
        protected bool crossDocking = false;
        public bool CrossDocking
        {
            get { return crossDocking; }
            set { crossDocking = value; }
        }
        protected bool? reShipped = null;
        public Nullable<bool> ReShipped
        {
            get { return reShipped; }
            set { reShipped = value; }
        }
        protected int idWWithdrawal = -1;
        public int IdWWithdrawal
        {
            get { return idWWithdrawal; }
            set { idWWithdrawal = value; }
        }
        protected bool wWithdrawal = false;
        public bool WWithdrawal
        {
            get { return wWithdrawal; }
            set { wWithdrawal = value; }
        }
        protected int idWWithdrawalDetail = -1;
        public int IdWWithdrawalDetail
        {
            get { return idWWithdrawalDetail; }
            set { idWWithdrawalDetail = value; }
        }
        protected bool? maxPackageIdentifier = null;
        public bool? MaxPackageIdentifier
        {
            get { return maxPackageIdentifier; }
            set { maxPackageIdentifier = value; }
        }
        /// <summary>
        /// Carries several BL package ids as one string, not as a list. The finder does not check
        /// or split it, so any format rules come from the code that reads it.
        /// </summary>
        protected string lstIdBLPackage = string.Empty;
        public string LstIdBLPackage
        {
            get { return lstIdBLPackage; }
            set { lstIdBLPackage = value; }
        }
        protected bool identifiersReshipped = false;
        public bool IdentifiersReshipped
        {
            get { return identifiersReshipped; }
            set { identifiersReshipped = value; }
        }
        /// <summary>
        /// Like LstIdBLPackage, this holds several packing-list ids as one string. It starts empty
        /// and is stored as given, with no checks.
        /// </summary>
        protected string lstIdPackingList = string.Empty;
        public string LstIdPackingList
        {
            get { return lstIdPackingList; }
            set { lstIdPackingList = value; }
        }
        /// <summary>
        /// An include flag like WithSerialNumber, WithPartModel and WithLORMETO. It starts false
        /// and is returned exactly as set.
        /// </summary>
        protected bool withPackageSettingFullDesc = false;
        public bool WithPackageSettingFullDesc
        {
            get { return withPackageSettingFullDesc; }
            set { withPackageSettingFullDesc = value; }
        }
        protected bool? withActiveParent = null;
        public Nullable<bool> WithActiveParent
        {
            get { return withActiveParent; }
            set { withActiveParent = value; }
        }
        /// <summary>
        /// Declared as Nullable&lt;bool&gt;, the same type as bool? in the other three-state
        /// fields. It starts as null, and null is kept as a value.
        /// </summary>
        protected Nullable<bool> allLevels = null;
        public Nullable<bool> AllLevels
        {
            get { return allLevels; }
            set { allLevels = value; }
        }
    }
}
