// Written for the build: no first-commit file holds PackageIssue; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PackageIssue
    {
        public int IdPackageIssue { get; set; } = -1;
        public string Comment { get; set; }
        public System.DateTime Date { get; set; }
        public int IdInvoice { get; set; }
        public int IdInvoiceDetail { get; set; }
        public string Login { get; set; }
        public char Type { get; set; }
    }
}
