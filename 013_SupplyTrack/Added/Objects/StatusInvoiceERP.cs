// Written for the build: no first-commit file holds StatusInvoiceERP; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StatusInvoiceERP
    {
        public string Culture { get; set; }
        public int IdStatusInvoicesERP { get; set; } = -1;
        public string Description { get; set; }
    }
}
