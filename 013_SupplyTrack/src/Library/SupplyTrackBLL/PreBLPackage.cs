/*
 * Plain serializable data holder that the SupplyTrackTable attribute maps to the ST_PreBLPackage
 * table. It carries its own id, ids referencing a pre packing list and a package setting, a
 * package count, and net and gross weights. Nothing here validates or computes anything: every
 * setter stores whatever it is given.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_PreBLPackage")]
    public class PreBLPackage : Generic
    {
        #region Properties
        public int IdPreBLPackage
        {
            get { return this.idPreBLPackage; }
            set { this.idPreBLPackage = value; }
        }
        public int IdPrePackingList
        {
            get { return this.idPrePackingList; }
            set { this.idPrePackingList = value; }
        }
        public int IdPackageSetting
        {
            get { return this.idPackageSetting; }
            set { this.idPackageSetting = value; }
        }
        public int PackageQuantity
        {
            get { return this.packageQuantity; }
            set { this.packageQuantity = value; }
        }
        public decimal NetWeight
        {
            get { return this.netWeight; }
            set { this.netWeight = value; }
        }
        public decimal GrossWeight
        {
            get { return this.grossWeight; }
            set { this.grossWeight = value; }
        }
        #endregion

        #region Attributes
        /// <summary>
        /// Ids start at -1 rather than 0, while the count and weights start at zero, so a freshly
        /// built instance has those values until they are assigned.
        /// </summary>
        protected int idPreBLPackage = -1;
        protected int idPrePackingList = -1;
        protected int idPackageSetting = -1;
        protected int packageQuantity = 0;
        protected decimal netWeight = 0;
        protected decimal grossWeight = 0;
        #endregion

        #region Constructors

        public PreBLPackage()
        {
        }
        #endregion

    }
}
