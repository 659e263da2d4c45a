// Written for the build: no first-commit file holds A24Export; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class A24Export
    {
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        public DateTime? EndDate { get; set; }
        public bool ExportingCTMDetail { get; set; }
        public bool ExportingCTMHeader { get; set; }
        public bool ExportingGALDARIOHeader { get; set; }
        public bool ExportingInvoiceDetail { get; set; }
        public bool ExportingInvoiceHeader { get; set; }
        public bool ExportingMaterials { get; set; }
        public bool ExportingPartidas { get; set; }
        public bool ExportingPedimentoDetail { get; set; }
        public int IdCompany { get; set; } = -1;
        public DateTime? StartDate { get; set; }
    }
}
