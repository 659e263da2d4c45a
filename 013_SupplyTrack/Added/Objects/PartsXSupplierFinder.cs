// Written for the build: no first-commit file holds PartsXSupplierFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Search criteria for parts by supplier. [Serializable] lets an instance be stored or passed
    /// whole. Every member is an automatic property with no checks, so any value a caller sets is
    /// kept as it is.
    /// </summary>
    [Serializable]
    public class PartsXSupplierFinder
    {
        public string CompanyNumber { get; set; }
        public string CompanyPartNumber { get; set; }
        public string Culture { get; set; }
        /// <summary>
        /// The six ids from here to IdReleaseDetail start at -1 in a new finder, while
        /// IdParteProveedor and the ids after it start at 0. Code that tests for an unset id must
        /// compare with the value that field starts with.
        /// </summary>
        public int IdCompania { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public int IdPurchaseOrder { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public string SupplierNumber { get; set; }
        public string SupplierPartNumber { get; set; }
        /// <summary>
        /// Nullable, so a finder with no transaction (null) differs from one with transaction 0.
        /// </summary>
        public int? Transaction { get; set; }
        public string Condition { get; set; }
        public int IdParteProveedor { get; set; }
        public int IdRegion { get; set; }
        public int IdCatalogoCOP { get; set; }
        public int IdOrderDetail { get; set; }
        public int IdTratado { get; set; }
        /// <summary>
        /// A separate string from Culture above; setting one leaves the other null.
        /// </summary>
        public string Idioma { get; set; }
    }
}
