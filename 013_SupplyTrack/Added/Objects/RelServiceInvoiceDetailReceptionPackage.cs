// Written for the build: no first-commit file holds RelServiceInvoiceDetailReceptionPackage; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelServiceInvoiceDetailReceptionPackage
    {
        public int IdPackageContent { get; set; } = -1;
        public int IdReception { get; set; } = -1;
        public int IdRelReceptionPackageContent { get; set; } = -1;
        public int IdServiceInvoiceDetail { get; set; } = -1;
        public int PackagesAmount { get; set; }
    }
}
