/*
 * Holds one package identifier record: its own id, the id of its pre-BL package, number, serial
 * and full-number strings, a set of integer ids such as IdReception, IdStorageWMS and
 * IdCargoRelease, several yes/no flags and an optional DateRTA. Every property only passes through
 * to a protected field declared at the end, so a subclass can also change those fields directly.
 * The class does no checking and keeps no link between related values. For example, FullNumber is
 * not built from Number or SerialNumber.
 */
using System;
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Serializable makes all the protected fields part of binary serialization. The
    /// SupplyTrackTable attribute carries the table name ST_PrePackageIdentifier.
    /// </summary>
    [Serializable]
    [SupplyTrackTable("ST_PrePackageIdentifier")]
    public class PrePackageIdentifier
    {
        public int IdPrePackageIdentifier
        {
            get { return idPrePackageIdentifier; }
            set { idPrePackageIdentifier = value; }
        }
        
        public int IdPreBLPackage
        {
            get { return idPreBLPackage; }
            set { idPreBLPackage = value; }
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
            get { return idIdentifierP; }
            set { idIdentifierP = value; }
        }
        
        public string FullNumber
        {
            get { return fullNumber; }
            set { fullNumber = value; }
        }
        
        public bool StorageLevel
        {
            get { return storageLevel; }
            set { storageLevel = value; }
        }
        
        public int IdYMSLocation
        {
            get { return idYMSLocation; }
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
            get { return idReception; }
            set { idReception = value; }
        }
        
        public int IdStorageWMS
        {
            get { return idStorageWMS; }
            set { idStorageWMS = value; }
        }
        
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        
        public int IdPrePackageIdentifierO
        {
            get { return idPrePackageIdentifierO; }
            set { idPrePackageIdentifierO = value; }
        }
        
        public bool ReShipped
        {
            get { return reShipped; }
            set { reShipped = value; }
        }
        
        public int IdDestinationLocation
        {
            get { return idDestinationLocation; }
            set { idDestinationLocation = value; }
        }
        
        public int IdCargoRelease
        {
            get { return idCargoRelease; }
            set { idCargoRelease = value; }
        }
        
        public int IdStatusWMS
        {
            get { return idStatusWMS; }
            set { idStatusWMS = value; }
        }
        
        public int IdWWithdrawal
        {
            get { return idWWithdrawal; }
            set { idWWithdrawal = value; }
        }
        
        public DateTime? DateRTA
        {
            get { return dateRTA; }
            set { dateRTA = value; }
        }
        
        public int IdStorehouse
        {
            get { return idStorehouse; }
            set { idStorehouse = value; }
        }

        /// <summary>
        /// The integer ids start at -1, so 0 counts as a set id and not as the default.
        /// </summary>
        protected int idPrePackageIdentifier = -1;
        protected int idPreBLPackage = -1;
        protected string number = string.Empty;
        protected string serialNumber = string.Empty;
        protected int idIdentifierP = -1;
        protected string fullNumber = string.Empty;
        protected bool storageLevel = false;
        protected int idYMSLocation = -1;
        protected bool recived = false;
        /// <summary>
        /// Most flags start false, but inEquipment and active start true, so a fresh instance
        /// already reads as in equipment and active.
        /// </summary>
        protected bool inEquipment = true;
        protected int idReception = -1;
        protected int idStorageWMS = -1;
        protected bool active = true;
        protected int idPrePackageIdentifierO = -1;
        protected bool reShipped = false;
        protected int idDestinationLocation = -1;
        protected int idCargoRelease = -1;
        /// <summary>
        /// idStatusWMS starts at 1, not at -1 like the other ids. A fresh instance therefore
        /// already carries a status value, and -1 does not show that it is unset.
        /// </summary>
        protected int idStatusWMS = 1;
        protected int idWWithdrawal = -1;
        /// <summary>
        /// dateRTA is nullable and starts null, so a missing date differs from DateTime.MinValue.
        /// </summary>
        protected DateTime? dateRTA = null;
        protected int idStorehouse = -1;
    }
}
