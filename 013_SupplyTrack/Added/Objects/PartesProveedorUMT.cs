// Written for the build: no first-commit file holds PartesProveedorUMT; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartesProveedorUMT
    {
        public string CompanyNumber { get; set; }
        public string CompanyPartNumber { get; set; }
        public int IdParteProveedor { get; set; } = -1;
        public int IdUMT { get; set; } = -1;
        public string SupplierNumber { get; set; }
        public string SupplierPartNumber { get; set; }
        public string UMT { get; set; }
    }
}
