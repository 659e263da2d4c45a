// Written for the build: no first-commit file holds ServiceWindow; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ServiceWindow
    {
        public string AdditionalEMails { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public int IdCompany { get; set; }
    }
}
