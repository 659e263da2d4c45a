// Written for the build: no first-commit file holds WSTariffaccessHistoric; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WSTariffaccessHistoric
    {
        public int IdWSTariffaccessHistoric { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime ExecutionDate { get; set; }
        public string Message { get; set; }
        public bool Updated { get; set; }
    }
}
