/*
 * Carries a package type template's weight and three dimensions, its use-type text, and links to a
 * package type, use type, company and part model, as a data object derived from Catalog. Its id
 * properties return stored values unchanged, with no mapping of 0 to -1. The four measurements
 * start at zero.
 */
using System;
using Brimelor.Shared;

namespace SupplyTrack.Objects {
    /// <summary>
    /// The attribute gives the class the table name ST_PackageTypeTemplate.
    /// </summary>
    [SupplyTrackTable("ST_PackageTypeTemplate")]
    public class PackageTypeTemplate : Catalog {
        public string UseType { get { return this.useType; } set { this.useType = value; } }
        public decimal Weight { get { return this.weight; } set { this.weight = value; } }
        public decimal Lenght { get { return this.lenght; } set { this.lenght = value; } }
        public decimal Height { get { return this.height; } set { this.height = value; } }
        public decimal Width { get { return this.width; } set { this.width = value; } }

        /// <summary>
        /// Ids default to -1 through their fields, but a stored 0 or negative value is returned
        /// unchanged.
        /// </summary>
        public int IdPackageType { get { return this.idPackageType; } set { this.idPackageType = value; } }
        public int IdUseType { get { return this.idUseType; } set { this.idUseType = value; } }
        public int IdCompany { get { return this.idCompany; } set { this.idCompany = value; } }
        public int IdPartModel { get { return this.idPartModel; } set { this.idPartModel = value; } }
        public string PartModelNumber { get { return this.partModelNumber; } set { this.partModelNumber = value; } }

        public PackageTypeTemplate() {
        }

        #region Protected members
        protected int idPackageType = -1;
        protected int idUseType = -1;
        protected decimal weight = new decimal(0);
        protected decimal lenght = new decimal(0);
        protected decimal height = new decimal(0);
        protected decimal width = new decimal(0);
        protected string useType = String.Empty;
        protected int idCompany = -1;
        protected int idPartModel = -1;
        protected string partModelNumber = string.Empty;
        #endregion
    }
}
