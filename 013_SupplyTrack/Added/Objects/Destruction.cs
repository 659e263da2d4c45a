// Written for the build: no first-commit file holds Destruction; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Destruction
    {
        public DateTime Date { get; set; }
        public bool Discharged { get; set; }
        public string Folio { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdDestruction { get; set; } = -1;
        public string User { get; set; }
        public System.DateTime EndDate { get; set; }
        public System.DateTime StartDate { get; set; }
    }
}
