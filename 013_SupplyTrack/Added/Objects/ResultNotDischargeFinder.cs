// Written for the build: no first-commit file holds ResultNotDischargeFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ResultNotDischargeFinder
    {
        public string IdCompaniaOBRILIO { get; set; }
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        public DateTime? ModifiedDate { get; set; }
        public bool Rollbacked { get; set; }
        public string IdCompany { get; set; }
        public int IdDestruction { get; set; }
        public string Type { get; set; }
    }
}
